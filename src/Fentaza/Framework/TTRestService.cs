using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;

namespace Fentaza.Framework
{
	/// <summary>
	/// ITTRestService over HttpClient. Send is synchronous, so the callbacks run on the caller's
	/// thread before Send returns. A request object is set up again by each SetRequest.
	/// </summary>
	public class TTRestService : ITTRestService
	{
		// No proxy: the backend this build reaches runs on 127.0.0.1, which an HTTP_PROXY setting would break.
		private static readonly HttpClient client = new HttpClient (new HttpClientHandler () { UseProxy = false }) { Timeout = TimeSpan.FromSeconds (30) };

		/// <summary>
		/// The backend's address (e.g. "http://127.0.0.1:5080"): replaces the scheme, host and port of
		/// every request URI, so the commands' hard-coded backend address reaches the local server.
		/// </summary>
		public static string BackendOverride;

		private Uri _uri;
		private TThttpMethod _method;
		private Action<HttpStatusCode, string> _onComplete;
		private Action<string> _onError;
		private Dictionary<string, string> _headers = new Dictionary<string, string> ();

		/// <summary>
		/// The request body, sent with Post.
		/// </summary>
		public byte[] RawData { get; set; }

		public void SetRequest (Uri uri, TThttpMethod method, Action<HttpStatusCode, string> onComplete, Action<string> onError)
		{
			_uri = uri;
			_method = method;
			_onComplete = onComplete;
			_onError = onError;
			_headers.Clear ();
			RawData = null;
		}

		public void SetHeader (string name, string value)
		{
			_headers [name] = value;
		}

		/// <summary>
		/// Any answer, error codes included, goes to onComplete; a failed connection or a timeout
		/// goes to onError with its message.
		/// </summary>
		public void Send ()
		{
			HttpStatusCode status;
			string body;
			try {
				HttpRequestMessage request = new HttpRequestMessage (_method == TThttpMethod.Post ? HttpMethod.Post : HttpMethod.Get, Target (_uri));
				if (_method == TThttpMethod.Post)
					request.Content = new ByteArrayContent (RawData);
				foreach (KeyValuePair<string, string> header in _headers) {
					// Content-Type and the like belong to the body's headers.
					if (!request.Headers.TryAddWithoutValidation (header.Key, header.Value) && request.Content != null)
						request.Content.Headers.TryAddWithoutValidation (header.Key, header.Value);
				}
				using (HttpResponseMessage response = client.Send (request)) {
					status = response.StatusCode;
					body = response.Content.ReadAsStringAsync ().GetAwaiter ().GetResult ();
				}
			} catch (Exception e) when (e is HttpRequestException || e is OperationCanceledException) {
				_onError (e.Message);
				return;
			}
			_onComplete (status, body);
		}

		private static Uri Target (Uri uri)
		{
			Uri backend = new Uri (BackendOverride);
			return new UriBuilder (uri) { Scheme = backend.Scheme, Host = backend.Host, Port = backend.Port }.Uri;
		}
	}
}
