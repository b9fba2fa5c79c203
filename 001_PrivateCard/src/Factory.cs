/*
 * Builds one shared Factory on the first call to Instance() and picks its IExternalCartApi from
 * the PrivateCardType app setting.
 */
using System;

namespace PrivateCard
{
    public class Factory
    {
        /// <summary>
        /// The constructor runs once and thread-safely; if it throws, the same exception is cached
        /// and rethrown on each later Instance() call.
        /// </summary>
        private static readonly Lazy<Factory> _instance = new Lazy<Factory>(() => new Factory());

        public static Factory Instance()
        {
            return _instance.Value;
        }

        private string _apiType;

        public IExternalCartApi Api;

        private Factory()
        {
            _apiType = System.Configuration.ConfigurationManager.AppSettings["PrivateCardType"];

            if (_apiType == null)
            {
                _apiType = "ÜRGÜP";
            }

            if(_apiType.ToUpper() == "ÜRGÜP")
            {
                Api = new SollevoBelediyesi();
            }
            else
            {
                Api = new SollevoBelediyesi();
            }
        }
    }
}
