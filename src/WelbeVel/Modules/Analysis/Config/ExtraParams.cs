/*
 * Wraps the optional string arguments of an analytics event; HasParameters is false for a null or
 * empty array, as when the parameterless constructor is used.
 */
namespace WelbeVel.Modules.Analysis.Config
{
	using UnityEngine;

	public class ExtraParams 
	{
		private bool _hasParameters;
		private string[] _parameters;

		public ExtraParams()
		{
			
		}

		public ExtraParams(params string[] args)
		{
			_parameters = args;
		}

		public string[] Parameters{ get { return _parameters;}}
		public bool HasParameters
		{
			get
			{
                if (_parameters == null || _parameters.Length <= 0)
					_hasParameters = false;
				else
					_hasParameters = true;

				return _hasParameters;
			}
		}
	}
}
