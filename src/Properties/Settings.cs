using System.Configuration;

namespace Dune_Explorer_2.Properties
{
    internal sealed partial class Settings
    {
        /// <summary>
        /// Under Mono a user setting still at its default value (a collection changed in place
        /// included) is written to the settings file empty; assigning every user setting to itself
        /// first makes each one be written with its value.
        /// </summary>
        public override void Save()
        {
            foreach (SettingsProperty property in Properties)
            {
                if (property.Attributes[typeof(UserScopedSettingAttribute)] != null)
                    this[property.Name] = this[property.Name];
            }
            base.Save();
        }
    }
}
