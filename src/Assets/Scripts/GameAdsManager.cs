/*
 * Static methods that each call straight through to a static result method on another panel class.
 * Each of the three pairs (QiDao, TuiBing, FuHuo) reaches the same target from both its plain
 * method and its _Result method.
 */
using UnityEngine;

public class GameAdsManager : MonoBehaviour 
{
	public static int adsIndex;

	public static void WatchAds_QiDao()
	{
		QiDao_Info_Panel.WatchAds_QiDao_Result ();
	}

	public static void WatchAds_QiDao_Result()
	{
		QiDao_Info_Panel.WatchAds_QiDao_Result ();
	}

	public static void WatchAds_TuiBing()
	{
		NextYear_Action_MingShengBattle_Panel.WatchAds_TuiBing_Result ();
	}

	public static void WatchAds_TuiBing_Result()
	{
		NextYear_Action_MingShengBattle_Panel.WatchAds_TuiBing_Result ();
	}

	public static void WatchAds_FuHuo()
	{
		Waijiao_qiTaBuLuoDetail_attackResult_Panel.WatchAds_FuHuo_Result ();
	}

	public static void WatchAds_FuHuo_Result()
	{
		Waijiao_qiTaBuLuoDetail_attackResult_Panel.WatchAds_FuHuo_Result ();
	}
}
