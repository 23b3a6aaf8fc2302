// Stand-in for the ad network plugin (Oblius AllInOneAdnetworks): no ad is shown and no network is
// asked. Each call leaves one line in the engine stand-in's log; the interstitial reports closed at once.
using System;
using UnityEngine;

namespace Oblius.Assets.AllInOneAdnetworks
{
	public class AdNetworksManager
	{
		public static readonly AdNetworksManager instance = new AdNetworksManager();

		public void ShowBanner()
		{
			Debug.Log("banner shown");
		}

		public void HideBanner()
		{
			Debug.Log("banner hidden");
		}

		public void ShowInterstitial(Action closed)
		{
			Debug.Log("interstitial shown");
			closed();
		}
	}
}
