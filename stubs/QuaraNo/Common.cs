// Stand-in for the CMS framework's settings helpers (QuaraNo.Common), which can't be had: only the members the cards module calls.
using System.Globalization;
using System.Reflection;
using Microsoft.Extensions.Configuration;
using QuaraNo.Common.Configuration;

namespace QuaraNo.Common
{
    public abstract class SettingsHelperBase
    {
        protected SettingsHelperBase(String section, IConfiguration configuration)
        {
            foreach (var property in this.GetType().GetProperties())
            {
                var setting = property.GetCustomAttribute<ConfigurationSettingAttribute>();
                var value = setting == null ? null : configuration[$"{section}:{setting.AppSetting}"] ?? setting.DefaultValue;
                if (value != null) property.SetValue(this, Convert.ChangeType(value, property.PropertyType, CultureInfo.InvariantCulture));
            }
        }
    }
}

namespace QuaraNo.Common.Configuration
{
    public class ConfigurationSettingAttribute : Attribute
    {
        public String AppSetting { get; set; } = "";
        public Object? DefaultValue { get; set; }
    }
}
