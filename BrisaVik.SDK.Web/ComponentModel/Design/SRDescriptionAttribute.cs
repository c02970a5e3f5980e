using System;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;
using System.Resources;

namespace BrisaVik.SDK.Web.ComponentModel.Design
{
    [AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = true)]
    public class SRDescriptionAttribute : DescriptionAttribute
    {
        /// <summary>
        /// Looked up again on every read; nothing is cached.
        /// </summary>
        public override string Description
        {
            get
            {
                return GetLocalizedString(DescriptionValue);
            }
        }

        protected virtual string GetLocalizedString(string value)
        {
            // Built from the description alone, there are no resources: the text is the description.
            if (resourceManager == null)
            {
                return value;
            }
            string result = null;
            // Same culture walk as SRCategoryAttribute: from the current UI culture up through its
            // parents, never reaching the invariant culture.
            for (CultureInfo culture = CultureInfo.CurrentUICulture; (result == null) && !culture.Equals(CultureInfo.InvariantCulture); culture = culture.Parent)
            {
                result = (string)resourceManager.GetObject(value, culture);
            }
            // When no culture has the key, the description text itself is shown.
            return result ?? value;
        }
        private ResourceManager resourceManager;

        public SRDescriptionAttribute(string description)
            : base(description)
        {
            resourceManager = null;
        }

        public SRDescriptionAttribute()
            : base(string.Empty)
        {
            resourceManager = null;
        }

        public SRDescriptionAttribute(string description, Type resourceSource)
            : base(description)
        {
            // resourceSource names the manifest the descriptions are read from.
            resourceManager = new ResourceManager(resourceSource);
        }

        public SRDescriptionAttribute(string description, String baseName, Type classAssembly)
            : base(description)
        {
            resourceManager = new ResourceManager(baseName, Assembly.GetAssembly(classAssembly));
        }

        public SRDescriptionAttribute(string description, String baseName, Type classAssembly, Type usingResourceSet)
            : base(description)
        {
            resourceManager = new ResourceManager(baseName, Assembly.GetAssembly(classAssembly), usingResourceSet);
        }
    }
}
