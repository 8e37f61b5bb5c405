/*
 * Asks GameConfigs.mee to show its ad when the component starts.
 */
using UnityEngine;

public class ShowOurAd : MonoBehaviour
{

	void Start()
	{
		GameConfigs.mee.showOurAd();
	}

	void  Update()
	{
	}
}
