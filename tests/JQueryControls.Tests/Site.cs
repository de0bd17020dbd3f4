using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;

/// <summary>
/// A browser-like client of the running site (SITE_URL, default http://127.0.0.1:8080/), with its own cookies.
/// </summary>
public class Site
{
	public static readonly Uri BaseUrl = new Uri(Environment.GetEnvironmentVariable("SITE_URL") ?? "http://127.0.0.1:8080/");
	public readonly CookieContainer Cookies = new CookieContainer();
	private readonly HttpClient _oClient;

	public Site()
	{
		_oClient = new HttpClient(new HttpClientHandler { CookieContainer = Cookies, AllowAutoRedirect = false }) { BaseAddress = BaseUrl };
	}

	/// <summary>
	/// Signs in through the sign-in stand-in.
	/// </summary>
	public Site SignIn(string sUser, string sGroup)
	{
		Get("SignIn.axd?user=" + sUser + "&group=" + sGroup);
		return this;
	}

	public HttpResponseMessage Send(HttpRequestMessage oRequest)
	{
		HttpResponseMessage oResponse = _oClient.SendAsync(oRequest).Result;
		if (oResponse.StatusCode == HttpStatusCode.InternalServerError)
			throw new Exception(oResponse.Content.ReadAsStringAsync().Result);
		return oResponse;
	}

	public string Get(string sUrl)
	{
		return Send(new HttpRequestMessage(HttpMethod.Get, sUrl)).Content.ReadAsStringAsync().Result;
	}

	/// <summary>
	/// Posts the page's form back with its hidden fields and the given ones.
	/// </summary>
	public string PostBack(string sUrl, string sPage, Dictionary<string, string> dicFields)
	{
		foreach (Match oHidden in Regex.Matches(sPage, "<input type=\"hidden\" name=\"([^\"]+)\" id=\"[^\"]+\" value=\"([^\"]*)\""))
			dicFields[oHidden.Groups[1].Value] = WebUtility.HtmlDecode(oHidden.Groups[2].Value);
		HttpRequestMessage oRequest = new HttpRequestMessage(HttpMethod.Post, sUrl) { Content = new FormUrlEncodedContent(dicFields) };
		return Send(oRequest).Content.ReadAsStringAsync().Result;
	}
}
