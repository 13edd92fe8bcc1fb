using System;
using System.Net;

namespace Fentaza.Framework
{
	/// <summary>
	/// One REST request: set it up, add headers and a body, then Send.
	/// </summary>
	public interface ITTRestService
	{
		/// <summary>
		/// onComplete gets the status code and body of any answer; onError gets transport errors.
		/// </summary>
		void SetRequest(Uri uri, TThttpMethod method, Action<HttpStatusCode, string> onComplete, Action<string> onError);
		void SetHeader(string name, string value);
		byte[] RawData { set; }
		void Send();
	}
}
