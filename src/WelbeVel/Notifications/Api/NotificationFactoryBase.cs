/*
 * Collects every non-abstract type implementing T under its lowercased name, then returns a
 * service by name or picks one whose name doesn't start with "null".
 */
using WelbeVel.Common.Impl;
using System;

namespace WelbeVel.Notifications.Api
{
	public class NotificationFactoryBase<T> : FactoryBase<T> where T : INotificationService
	{
		public NotificationFactoryBase ()
		{

		}

		// We will override this to get all our types automatically
		protected override void GetTypes (Type[] typesInThisAssembly)
		{
			foreach (Type t in typesInThisAssembly) {
				if (t.GetInterface (typeof(T).ToString ()) != null) {
					if (!t.IsAbstract)
						_types.Add (t.Name.ToLower (), t);
				}
			}
		}

		public T GetNotificationService ()
		{
			T service = default(T);

			// With one or no registered type this returns default; otherwise each non-"null" key
			// overwrites service, so the last in enumeration order wins.
			if (_types.Count > 1) {
				foreach (var keyValuePair in _types) {
					if (!keyValuePair.Key.StartsWith ("null", StringComparison.OrdinalIgnoreCase))
						service = Get (keyValuePair.Key);
				}
			}

			return service;
		}

		public T GetNotificationService (string description)
		{
			T service = default(T);

			var found = Get (description);
			// A null from Get leaves the default value.
			if (found != null) {
				service = found;
			}

			return service;
		}
	}
}
