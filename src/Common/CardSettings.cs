/*
 * Two card switches, disabled and show-empty, bound through SettingsHelperBase under the "cms"
 * name.
 */
using Microsoft.Extensions.Configuration;
using System;
using System.ComponentModel;
using QuaraNo.Common;
using QuaraNo.Common.Configuration;

namespace QuaraNo.Cms.Portal.Cards.Common
{
    public class CardSettings : SettingsHelperBase
    {
        /// <summary>
        /// The body adds nothing; only the base gets the name and configuration.
        /// </summary>
        public CardSettings(IConfiguration configuration) : base("cms", configuration)
        {
           
        }
        
        [ConfigurationSetting(AppSetting = "cards_disabled", DefaultValue = null)]
        public Boolean Disable { get; set; }

        [ConfigurationSetting(AppSetting = "cards_show_empty", DefaultValue = true)]
        public Boolean ShowEmptyCard { get; set; }
    }
}
