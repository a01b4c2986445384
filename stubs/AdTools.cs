// Stand-in for the AdLibrary ad service: the ad text is made from the keyword, and the ad's page
// address from the last keyword given.
using System;

namespace AdLibrary
{
	public class AdTools
	{
		private string currentKeyword = "";

		public string GetAdTextFromKeyword(string keyword)
		{
			currentKeyword = keyword ?? "";
			return "Find more " + currentKeyword + " music";
		}

		public string GetAdURLFromCurrentKeyword()
		{
			return "http://ads.example/search?q=" + Uri.EscapeDataString(currentKeyword);
		}
	}
}
