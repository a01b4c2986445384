using System;
using System.Collections;
using MediaTools.com.amazon.webservices;

namespace MediaTools
{
	/// <summary>
	/// Catalog lookups; every method returns an empty result rather than throwing on a failed call.
	/// </summary>
	public class Amazon
	{
		/// <summary>
		/// Returns the medium image URL of the first match, or "" when there is no match or the
		/// call fails.
		/// </summary>
		public static string GetImage(string artist, string album)
		{
			string url = "";
			AWSECommerceService amazon = new AWSECommerceService(); // Consume the Amazon Web Service
			ItemSearchRequest request = new ItemSearchRequest(); // Create a request object and name the kind of results you want from the search
			request.SearchIndex = "Music";
			request.ResponseGroup = new string[]{"Images"};
			request.Artist = artist;
			request.Title = album;
			ItemSearchRequest[] requestArray = {request}; // Add the request object to a request array (AWS won’t accept one request object, it wants an array)
			ItemSearch search = new ItemSearch(); // Create an itemSearch wrapper
			search.AWSAccessKeyId = "YOUR_AWS_ACCESS_KEY_ID"; // Enter your Amazon ID
			search.Request = requestArray; // Put the array of requests in the ItemSearch wrapper.
			try
			{
				ItemSearchResponse response = amazon.ItemSearch(search);
				// Only the first result set and its first item are used; an empty item array
				// throws and leaves url empty.
				Item[] items = response.Items[0].Item;
				if(items != null)
					url = items[0].MediumImage.URL;
			}
			catch(Exception e)
			{
				e.ToString();
			}
			return url;
		}

		/// <summary>
		/// Returns the ASIN of the first match, or "".
		/// </summary>
		public static string GetItemID(string artist, string album)
		{
			string itemID = "";
			AWSECommerceService amazon = new AWSECommerceService(); // Consume the Amazon Web Service
			ItemSearchRequest request = new ItemSearchRequest(); // Create a request object and name the kind of results you want from the search
			request.SearchIndex = "Music";
			request.ResponseGroup = new string[]{"Large"};
			request.Artist = artist;
			request.Title = album;
			ItemSearchRequest[] requestArray = {request}; // Add the request object to a request array (AWS won’t accept one request object, it wants an array)
			ItemSearch search = new ItemSearch(); // Create an itemSearch wrapper
			search.AWSAccessKeyId = "YOUR_AWS_ACCESS_KEY_ID"; // Enter your Amazon ID
			search.Request = requestArray; // Put the array of requests in the ItemSearch wrapper.
			try
			{
				ItemSearchResponse response = amazon.ItemSearch(search);
				Item[] items = response.Items[0].Item;
				if(items != null)
					itemID = items[0].ASIN;
			}
			catch(Exception e)
			{
				e.ToString();
			}
			return itemID;
		}

		/// <summary>
		/// Builds a filter such as Artist in ('Abba','Guns N'' Roses'); quotes are doubled for the
		/// expression syntax. No related artists gives "".
		/// </summary>
		public static string GetRelatedArtistString(string artist)
		{
			ArrayList relatedArtists = FindRelatedMusic(artist, "");
			string artistString = "";
			if(relatedArtists.Count > 0)
			{
				artistString = "Artist in (";
				foreach(string[] arts in relatedArtists)
					artistString += "'" + arts[1].Replace("'", "''") + "',";
				// Removes the comma left after the last entry.
				artistString = artistString.TrimEnd(new char[]{','});
				artistString += ")";
			}
			return artistString;
		}

		public static ArrayList FindRelatedMusic(string artist, string album)
		{
			string itemID = GetItemID(artist, album);
			ArrayList relatedArtists = new ArrayList();
			AWSECommerceService amazon = new AWSECommerceService(); // Consume the Amazon Web Service
			SimilarityLookupRequest request = new SimilarityLookupRequest(); // Create a request object and name the kind of results you want from the search
			request.ResponseGroup = new string[]{"Large"};
			request.ItemId = new string[]{itemID};
			SimilarityLookupRequest[] requestArray = {request}; // Add the request object to a request array (AWS won’t accept one request object, it wants an array)
			SimilarityLookup search = new SimilarityLookup(); // Create a SimilarityLookup wrapper
			search.AWSAccessKeyId = "YOUR_AWS_ACCESS_KEY_ID"; // Enter your Amazon ID
			search.Request = requestArray; // Put the array of requests in the SimilarityLookup wrapper.
			try
			{
				// Spaces this request one second after the item search made by GetItemID.
				System.Threading.Thread.Sleep(1000);
				SimilarityLookupResponse response = amazon.SimilarityLookup(search);
				Item[] items = response.Items[0].Item;
				string[] relart;
				// Each entry is {title, first artist}. A missing item list or artist throws,
				// keeping only the entries added so far.
				foreach(Item item in items)
				{
					relart = new string[2];
					relart[0] = item.ItemAttributes.Title;
					relart[1] = item.ItemAttributes.Artist[0];
					relatedArtists.Add(relart);
				}
			}
			catch(Exception e)
			{
				e.ToString();
			}
			return relatedArtists;
		}
	}
}
