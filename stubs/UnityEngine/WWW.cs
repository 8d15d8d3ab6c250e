// Stand-in for the Unity engine's web requests: WWW and WWWForm. No network is used: a request
// goes to the server stand-in registered for the URL's host and is answered at once; with none
// registered, error says that the host can't be reached.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class WWWForm
	{
		private List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();

		public void AddField(string _fieldName, string _value)
		{
			fields.Add(new KeyValuePair<string, string>(_fieldName, _value));
		}

		public void AddField(string _fieldName, int _i)
		{
			AddField(_fieldName, _i.ToString());
		}

		/// <summary>The first value sent under that name, or null.</summary>
		public string GetField(string _fieldName)
		{
			foreach (KeyValuePair<string, string> field in fields)
			{
				if (field.Key == _fieldName) return field.Value;
			}
			return null;
		}

		/// <summary>Every value sent under that name, in order (for array fields).</summary>
		public List<string> GetFields(string _fieldName)
		{
			List<string> values = new List<string>();
			foreach (KeyValuePair<string, string> field in fields)
			{
				if (field.Key == _fieldName) values.Add(field.Value);
			}
			return values;
		}
	}

	public class WWW : IDisposable
	{
		private static Dictionary<string, Func<string, WWWForm, string>> servers = new Dictionary<string, Func<string, WWWForm, string>>();

		public bool isDone;
		public string error;
		public string text = string.Empty;

		/// <summary>
		/// Registers the server stand-in that answers requests to a host: it is given the URL and
		/// the form, and returns the response's text.
		/// </summary>
		public static void RegisterServer(string _host, Func<string, WWWForm, string> _server)
		{
			servers[_host] = _server;
		}

		public static void ClearServers()
		{
			servers.Clear();
		}

		public WWW(string _url, WWWForm _form)
		{
			Func<string, WWWForm, string> server;
			if (servers.TryGetValue(new Uri(_url).Host, out server))
			{
				text = server(_url, _form);
			}
			else
			{
				error = "Couldn't resolve host name";
			}
			isDone = true;
		}

		public void Dispose()
		{
		}
	}
}
