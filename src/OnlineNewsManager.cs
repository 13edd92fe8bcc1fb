using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Fetches the news of the last NewsDays days from the IO service and keeps what comes back in
/// News. When the service answers that it is not connected yet, it is initialised once a fetch and
/// the request is sent again after it connected.
/// </summary>
public class OnlineNewsManager : MonoBehaviour
{
	public static OnlineNewsManager Instance { get; private set; }

	/// <summary>The persistent PlayerIOService, found when first needed.</summary>
	public IIOService ioService;
	public int NewsDays = 30;
	public List<OnlineNews> News = new List<OnlineNews>();
	public bool isFetching;
	public string LastError;

	bool isInitTried;

	void Awake()
	{
		Instance = this;
	}

	IIOService Service
	{
		get
		{
			if (ioService == null)
				ioService = FindObjectOfType<PlayerIOService>();
			return ioService;
		}
	}

	public void FetchRecentNews()
	{
		if (isFetching)
			return;
		if (Service == null)
		{
			Debug.LogWarning("[News] No IO service");
			return;
		}
		isFetching = true;
		isInitTried = false;
		RequestNews();
	}

	void RequestNews()
	{
		Service.onNewsRetrievalSuccessE += OnNewsRetrieved;
		Service.onNewsRetrievalFailedE += OnNewsFailed;
		Service.RetrieveNewsByDate(DateTime.Now.AddDays(-NewsDays), DateTime.Now);
	}

	void OnNewsRetrieved(OnlineNews[] newsList)
	{
		StopListening();
		isFetching = false;
		News = new List<OnlineNews>(newsList);
		Debug.Log("[News] " + News.Count + " news");
	}

	void OnNewsFailed(string message)
	{
		StopListening();
		if (!isInitTried)
		{
			isInitTried = true;
			// Deinit first, so the service runs one update loop, not one more per retry.
			Service.Deinit();
			Service.onInitializeFinishedE += OnServiceInitialized;
			Service.Init();
			return;
		}
		isFetching = false;
		LastError = message;
		Debug.LogWarning("[News] Fetch failed: " + message);
	}

	void OnServiceInitialized(bool isSuccess, string message)
	{
		Service.onInitializeFinishedE -= OnServiceInitialized;
		if (isSuccess)
		{
			RequestNews();
			return;
		}
		isFetching = false;
		LastError = message;
		Debug.LogWarning("[News] IO service failed: " + message);
	}

	void StopListening()
	{
		Service.onNewsRetrievalSuccessE -= OnNewsRetrieved;
		Service.onNewsRetrievalFailedE -= OnNewsFailed;
	}
}
