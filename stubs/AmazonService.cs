// Stand-in for the Amazon catalog web service (MediaTools.com.amazon.webservices): the members the
// Amazon class calls, answered from a catalog XML file (catalog.xml beside the assembly unless
// CatalogFile is pointed elsewhere). Each <item> has asin, artist, title, image and similar
// (a comma list of the ASINs of similar items).
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace MediaTools.com.amazon.webservices
{
	public class AWSECommerceService
	{
		public static string CatalogFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "catalog.xml");

		private XmlNodeList LoadItems()
		{
			XmlDocument doc = new XmlDocument();
			doc.Load(CatalogFile);
			return doc.SelectNodes("/catalog/item");
		}

		private static Item ToItem(XmlElement e)
		{
			Item item = new Item();
			item.ASIN = e.GetAttribute("asin");
			item.MediumImage = new Image();
			item.MediumImage.URL = e.GetAttribute("image");
			item.ItemAttributes = new ItemAttributes();
			item.ItemAttributes.Title = e.GetAttribute("title");
			item.ItemAttributes.Artist = new string[] { e.GetAttribute("artist") };
			return item;
		}

		private static Items[] Answer(List<Item> found)
		{
			Items items = new Items();
			items.Item = found.Count > 0 ? found.ToArray() : null;
			return new Items[] { items };
		}

		/// <summary>Items whose artist is the request's artist and, when a title is given, whose title is it too.</summary>
		public ItemSearchResponse ItemSearch(ItemSearch search)
		{
			ItemSearchRequest request = search.Request[0];
			List<Item> found = new List<Item>();
			foreach (XmlElement e in LoadItems())
			{
				if (string.Equals(e.GetAttribute("artist"), request.Artist, StringComparison.OrdinalIgnoreCase) &&
					(string.IsNullOrEmpty(request.Title) || string.Equals(e.GetAttribute("title"), request.Title, StringComparison.OrdinalIgnoreCase)))
					found.Add(ToItem(e));
			}
			ItemSearchResponse response = new ItemSearchResponse();
			response.Items = Answer(found);
			return response;
		}

		/// <summary>The items listed as similar to the requested ASIN.</summary>
		public SimilarityLookupResponse SimilarityLookup(SimilarityLookup search)
		{
			XmlNodeList all = LoadItems();
			List<string> similar = new List<string>();
			foreach (XmlElement e in all)
				if (e.GetAttribute("asin") == search.Request[0].ItemId[0])
					similar.AddRange(e.GetAttribute("similar").Split(new char[] { ',', ' ' }, StringSplitOptions.RemoveEmptyEntries));
			List<Item> found = new List<Item>();
			foreach (XmlElement e in all)
				if (similar.Contains(e.GetAttribute("asin")))
					found.Add(ToItem(e));
			SimilarityLookupResponse response = new SimilarityLookupResponse();
			response.Items = Answer(found);
			return response;
		}
	}

	public class ItemSearchRequest
	{
		public string SearchIndex;
		public string[] ResponseGroup;
		public string Artist;
		public string Title;
	}

	public class ItemSearch
	{
		public string AWSAccessKeyId;
		public ItemSearchRequest[] Request;
	}

	public class ItemSearchResponse
	{
		public Items[] Items;
	}

	public class SimilarityLookupRequest
	{
		public string[] ResponseGroup;
		public string[] ItemId;
	}

	public class SimilarityLookup
	{
		public string AWSAccessKeyId;
		public SimilarityLookupRequest[] Request;
	}

	public class SimilarityLookupResponse
	{
		public Items[] Items;
	}

	public class Items
	{
		public Item[] Item;
	}

	public class Item
	{
		public string ASIN;
		public Image MediumImage;
		public ItemAttributes ItemAttributes;
	}

	public class Image
	{
		public string URL;
	}

	public class ItemAttributes
	{
		public string Title;
		public string[] Artist;
	}
}
