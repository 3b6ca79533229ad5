/*
 * Awake asks an Android plugin object to load an interstitial for InterUnit_Id; Update polls it
 * each frame and shows it once loaded.
 */
using UnityEngine;

[System.Serializable]
public class AdmobInterstitial : MonoBehaviour
{
	static AdmobInterstitial s_Controller;
	public static string InterUnit_Id = "YOUR_INTERSTITIAL_AD_UNIT_ID";
	static AndroidJavaObject jo;
	public bool bol_ = true;
	static int iTime;
	
	public virtual void Awake()
	{
		s_Controller = this;
		jo = new AndroidJavaObject ("com.example.googleplayplugin.playads"); 
	
		jo.Call ("playintads",new string[1]{ InterUnit_Id }); 
	}
	
	public virtual void Update()
	{
		if (jo.Call<bool>("isInterstitialLoaded")&&bol_) 
		{
			// Cleared before display, so this component shows at most one interstitial.
			bol_ = false;
			jo.Call ("displayInterstitial" ); 
			Splash.timer = 8.3f;
		}
	}
}
