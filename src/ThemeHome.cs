/*
 * Swaps the home screen background and building animations for a seasonal theme. Start applies the
 * theme only when UserModel.theme is 1; any other value leaves the assets already set on the
 * components. initTheme loads each building's skeleton data and material from Resources and starts
 * its looping animation.
 */
using UnityEngine;
using Spine.Unity;
using UnityEngine.UI;
using weldarel;
using System;
using DG.Tweening;

public class ThemeHome : MonoBehaviour
{
	public Image backGround;
	public SkeletonGraphic chientruong;
	public SkeletonGraphic cho;
	public SkeletonGraphic clan;
	public SkeletonGraphic haucung;
	public SkeletonGraphic hoatdong;
	public SkeletonGraphic quandoanh;
	public SkeletonGraphic trangbi;
	public SkeletonGraphic xephang;

	// Use this for initialization
	void Start() {
		
		var url = "Images/HomeScene/Theme_Snow/";
		bool themTetAvailable = false;
		if(UserModel.theme == 1){
			url = "Images/HomeScene/Theme_Snow/";
			themTetAvailable = true;
		}
		if(themTetAvailable){
			backGround.sprite = Util.createSprite(url+"bgr_home");
			initTheme(chientruong,url+"chientruong/Chientruong");
			initTheme(cho,url+"Cho/Khucho");
			initTheme(clan,url+"clan/Lienminh");
			initTheme(haucung,url+"Haucung/Haucung");
			initTheme(hoatdong,url+"HoatDong/Hoatdong");
			initTheme(quandoanh,url+"QuanDoanh/Quandoanh");
			initTheme(trangbi,url+"TrangBi/TrangBi");
			initTheme(xephang,url+"XepHang/Xep_hang");
		}	       
    }

	public void initTheme(SkeletonGraphic ani,string asset){
		// Assets are found by the path plus the suffixes _SkeletonData and _Material, so both must
		// exist under Resources with those names.
		UnityEngine.Object souce = Resources.Load<UnityEngine.Object>(asset + "_SkeletonData");
		ani.skeletonDataAsset = (SkeletonDataAsset)souce;
		UnityEngine.Object souceMaterial = Resources.Load<UnityEngine.Object>(asset + "_Material");
		ani.material = (Material)souceMaterial;
		ani.startingAnimation = "animation";      
        // The component is reinitialised after the asset swap, so the "animation" clip can then be
        // set looping on track 0.
        ani.Initialize(true);
        ani.AnimationState.SetAnimation(0, "animation", true);
	}
}
