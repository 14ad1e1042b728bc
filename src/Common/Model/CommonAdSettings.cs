/*
 * Serializable ad settings for a game; CanShowSmartBanners returns the field as it is.
 */
using System;

namespace Common.Model
{
    [Serializable]
    public class CommonAdSettings
    {
        public bool canShowSmartBanners;

        public bool CanShowSmartBanners()
        {
            return canShowSmartBanners;
        }
    }
}
