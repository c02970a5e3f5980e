/*
 * Supplies property-grid category attributes whose text comes from resource files, looked up under
 * the current UI culture. Each instance owns a ResourceManager chosen by its constructor: built at
 * once from a given type, base name or ResourceSet type, or, for the name-only form, built on the
 * first lookup from CategoryLocalizableAttributeResource. GetLocalizedString resolves the category
 * key through the culture chain and falls back to CategoryAttribute's own standard names. The
 * static properties hand out shared instances with fixed keys, each created once on first read
 * through double-checked locking on one lock object.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;
using System.Resources;

namespace BrisaVik.SDK.Web.ComponentModel.Design
{
    /// <summary>
    /// 特性:类别
    /// </summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = true)]
    public class SRCategoryAttribute : CategoryAttribute
    {
        /// <summary>
        /// One lock guards the lazy creation of every shared category below.
        /// </summary>
        private static object lockobj = new object();
        /// <summary>
        /// Volatile so the unlocked null check in each getter sees an instance fully built by
        /// another thread.
        /// </summary>
        private static volatile SRCategoryAttribute _activeTab;
        /// <summary>
        /// Each field below backs the static property of the matching name and stays null until
        /// that getter first runs. All of them share lockobj, so a thread creating one category
        /// briefly holds up creation of any other, but reads of categories already built never
        /// wait.
        /// </summary>
        private static volatile SRCategoryAttribute _async;
        private static volatile SRCategoryAttribute _background;
        private static volatile SRCategoryAttribute _close;
        private static volatile SRCategoryAttribute _connectionString;
        private static volatile SRCategoryAttribute _controls;
        private static volatile SRCategoryAttribute _designer;
        private static volatile SRCategoryAttribute _event;
        private static volatile SRCategoryAttribute _exit;
        private static volatile SRCategoryAttribute _link;
        private static volatile SRCategoryAttribute _port;
        private static volatile SRCategoryAttribute _sessionEvent;
        private static volatile SRCategoryAttribute _text;
        private static volatile SRCategoryAttribute _toolTip;
        private static volatile SRCategoryAttribute _transfers;
        private static volatile SRCategoryAttribute _validate;
        private static volatile SRCategoryAttribute _items;
        /// <summary>
        /// Stays null until the first lookup when the attribute is built from the category name
        /// alone.
        /// </summary>
        private ResourceManager resourceManager;


        /// <summary>
        /// Resources for this form come from CategoryLocalizableAttributeResource, created on the
        /// first lookup.
        /// </summary>
        public SRCategoryAttribute(string category)
            : base(category)
        {
            // Left null so that this form defers building its manager. The other constructors set
            // it at once, so the null test in GetLocalizedString only creates a manager for
            // instances made here.
            resourceManager = null;
        }

        /// <summary>
        /// CategoryAttribute calls this when the Category text is first needed; a null result makes
        /// it show the raw key.
        /// </summary>
        protected override string GetLocalizedString(string value)
        {
            if (resourceManager == null)
            {
                // ResourceManager(Type) uses the type's full name as the resource base name and
                // searches that type's assembly and its satellite assemblies.
                resourceManager = new ResourceManager(typeof(CategoryLocalizableAttributeResource));
            }
            // Null means that no culture has matched yet, which keeps the walk below going.
            string result = null;

            // Walks from the current UI culture through its parents and stops before the invariant
            // culture, e.g. zh-CN then zh. Under the invariant culture no lookup runs at all.
            for (CultureInfo current = CultureInfo.CurrentUICulture; (result == null) && !current.Equals(CultureInfo.InvariantCulture); current = current.Parent)
            {
                // A resource entry that is not a string throws InvalidCastException on this cast.
                result = (string)resourceManager.GetObject(value, current);
            }
            // A missing or empty entry falls back to the standard names CategoryAttribute knows,
            // such as Appearance or Behavior.
            if (string.IsNullOrEmpty(result))
            {
                // Also reached when the UI culture is invariant, because the walk never runs. For
                // example, key "Appearance" with no entry gets the framework's localized
                // Appearance text, while a key the base does not know yields null.
                return base.GetLocalizedString(value);
            }
            // A non-empty resource string takes priority over the standard names, so a resource
            // entry can relabel even a key such as Behavior.
            return result;
        }

        /// <summary>
        /// Resources are read from the manifest named after resourceSource.
        /// </summary>
        public SRCategoryAttribute(string category, Type resourceSource)
            : base(category)
        {
            // The manager is built here, so the lazy branch in GetLocalizedString never replaces
            // it.
            resourceManager = new ResourceManager(resourceSource);
        }

        /// <summary>
        /// baseName is the resource root name inside the assembly that contains classAssembly.
        /// </summary>
        public SRCategoryAttribute(string category, string baseName, Type classAssembly)
            : base(category)
        {
            // Assembly.GetAssembly throws ArgumentNullException for a null classAssembly, so that
            // error surfaces when the attribute is instantiated.
            resourceManager = new ResourceManager(baseName, Assembly.GetAssembly(classAssembly));
 
        }

        /// <summary>
        /// usingResourceSet is the ResourceSet type used to read those resources.
        /// </summary>
        public SRCategoryAttribute(string category, string baseName, Type classAssembly, Type usingResourceSet)
            : base(category)
        {
            // ResourceManager throws ArgumentException when usingResourceSet is not a type derived
            // from ResourceSet.
            resourceManager = new ResourceManager(baseName, Assembly.GetAssembly(classAssembly), usingResourceSet);
        }


        /// <summary>
        /// 属性:ActiveTab
        /// </summary>
        public static SRCategoryAttribute ActiveTab
        {
            get
            {
                // Fast path without locking once the instance exists; every getter below repeats
                // this pattern.
                if (_activeTab != null)
                {
                    return _activeTab;
                }
                // The second check inside the lock stops two threads from each creating an
                // instance.
                lock (lockobj)
                {
                    if (_activeTab == null)
                    {
                        // The string given here is also the key looked up in the resources.
                        _activeTab = new SRCategoryAttribute("ActiveTab");
                    }
                }
                // Read after the lock is released, so a thread that waited on the lock returns the
                // instance the first thread stored instead of null.
                return _activeTab;
            }
        }

        public static SRCategoryAttribute Async
        {
            get
            {
                if (_async != null)
                {
                    return _async;
                }
                lock (lockobj)
                {
                    if (_async == null)
                    {
                        // The key Async is not the standard Asynchronous, so with no resource
                        // entry the base fallback does not translate it and the raw key is shown.
                        _async = new SRCategoryAttribute("Async");
                    }
                }
                return _async;
            }
        }

        /// <summary>
        /// 属性:Background
        /// </summary>
        public static SRCategoryAttribute Background
        {
            get
            {
                if (_background != null)
                {
                    return _background;
                }
                lock (lockobj)
                {
                    if (_background == null)
                    {
                        _background = new SRCategoryAttribute("Background");
                    }
                }
                return _background;
            }
        }

        /// <summary>
        /// 属性:Close
        /// </summary>
        public static SRCategoryAttribute Close
        {
            get
            {
                if (_close != null)
                {
                    return _close;
                }

                lock (lockobj)
                {
                    if (_close == null)
                    {
                        _close = new SRCategoryAttribute("Close");
                    }
                }
                return _close;
            }
        }

        public static SRCategoryAttribute ConnectionString
        {
            get
            {
                if (_connectionString != null)
                {
                    return _connectionString; 
                }
                lock (lockobj)
                {
                    if (_connectionString == null)
                    {
                        // Repeated reads return this same object, together with the
                        // ResourceManager it builds on its first lookup.
                        _connectionString = new SRCategoryAttribute("ConnectionString");
                    }
                }
                return _connectionString;
            }
        }

        public static SRCategoryAttribute Controls
        {
            get
            {
                if (_controls != null)
                {
                    return _controls;
                }
                lock (lockobj)
                {
                    if (_controls == null)
                    {
                        _controls = new SRCategoryAttribute("Controls");
                    }
                }
                return _controls;
            }
        }

        /// <summary>
        /// 属性:Designer
        /// </summary>
        public static SRCategoryAttribute Designer
        {
            get
            {
                if (_designer != null)
                {
                    return _designer;
                }
                lock (lockobj)
                {
                    if (_designer == null)
                    {
                        // The key Designer differs from the standard category Design, so its
                        // translated text depends entirely on an entry in
                        // CategoryLocalizableAttributeResource.
                        _designer = new SRCategoryAttribute("Designer");
                    }
                }
                return _designer;
            }
        }

        /// <summary>
        /// 属性:Event
        /// </summary>
        public static SRCategoryAttribute Event
        {
            get
            {
                if (_event != null)
                {
                    return _event;
                }

                lock (lockobj)
                {
                    if (_event == null)
                    {
                        // ResourceManager matches keys case-sensitively unless IgnoreCase is set,
                        // and it is not set here, so the resource entry must be spelled exactly
                        // Event.
                        _event = new SRCategoryAttribute("Event");
                    }
                }
                return _event;
            }
        }

        /// <summary>
        /// 属性:Exit
        /// </summary>
        public static SRCategoryAttribute Exit
        {
            get
            {
                if (_exit != null)
                {
                    return _exit;
                }
                lock (lockobj)
                {
                    if (_exit == null)
                    {
                        _exit = new SRCategoryAttribute("Exit");
                    }
                }
                return _exit;
            }
        }

        public static SRCategoryAttribute Link
        {
            get
            {
                if (_link != null)
                {
                    return _link;
                }

                lock (lockobj)
                {
                    if (_link == null)
                    {
                        _link = new SRCategoryAttribute("Link");
                    }
                }
                return _link;
            }
        }

        public static SRCategoryAttribute Port
        {
            get
            {
                if (_port != null)
                {
                    return _port;
                }
                lock (lockobj)
                {
                    if (_port == null)
                    {
                        _port = new SRCategoryAttribute("Port");
                    }
                }
                return _port;
            }
        }

        public static SRCategoryAttribute SessionEvent
        {
            get
            {
                if (_sessionEvent != null)
                {
                    return _sessionEvent;
                }
                lock (lockobj)
                {
                    if (_sessionEvent == null)
                    {
                        // The same string serves as the resource key and, when no text is found,
                        // as the label shown, so it must match the resource entry exactly.
                        _sessionEvent = new SRCategoryAttribute("SessionEvent");
                    }
                }
                return _sessionEvent;
            }
        }

        public static SRCategoryAttribute Text
        {
            get
            {
                if (_text != null)
                {
                    return _text;
                }
                lock (lockobj)
                {
                    if (_text == null)
                    {
                        _text = new SRCategoryAttribute("Text");
                    }
                }
                return _text;
            }
        }

        public static SRCategoryAttribute ToolTip
        {
            get
            {
                if (_toolTip != null)
                {
                    return _toolTip;
                }

                lock (lockobj)
                {
                    if (_toolTip == null)
                    {
                        _toolTip = new SRCategoryAttribute("ToolTip");
                    }
                }
                return _toolTip;
            }
        }

        public static SRCategoryAttribute Transfers
        {
            get
            {
                if (_transfers != null)
                {
                    return _transfers;
                }
                lock (lockobj)
                {
                    if (_transfers == null)
                    {
                        _transfers = new SRCategoryAttribute("Transfers");
                    }
                }
                return _transfers;
            }
        }

        public static SRCategoryAttribute Validate
        {
            get
            {
                if (_validate != null)
                {
                    return _validate;
                }
                lock (lockobj)
                {
                    if (_validate == null)
                    {
                        _validate = new SRCategoryAttribute("Validate");
                    }
                }
                return _validate;
            }
        }

        public static SRCategoryAttribute Items
        {
            get
            {
                if (_items != null)
                {
                    return _items;
                }

                lock (lockobj)
                {
                    if (_items == null)
                    {
                        // Adding another shared category takes a new volatile field, a getter in
                        // this same form guarded by lockobj, and a resource entry under the new
                        // key.
                        _items = new SRCategoryAttribute("Items");
                    }
                }
                return _items;
            }
        }
    }
}
