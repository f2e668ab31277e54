/// <summary>
/// Holds an item number and a zoom type code, both set through its constructor.
/// </summary>
public class ZoomItemInfo
{
	public int	itemNo;
	public int	zoomType;

	public ZoomItemInfo (int _itemNo, int _zoomType)
	{
		itemNo = _itemNo;
		zoomType = _zoomType;
	}
}
