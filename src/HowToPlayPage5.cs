/*
 * Adds no members; this page uses only the behaviour inherited from HowToPlayPage.
 */
using UnityEngine;
using DG.Tweening;

public class HowToPlayPage5 : HowToPlayPage
{
	
}
