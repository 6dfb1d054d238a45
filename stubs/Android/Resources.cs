// Stand-in for how Android reads an installed app: resource ids (by reflection over the loaded
// assemblies' Resource classes), the app's resource files (layout, values, drawable, anim), its assets
// and manifest; plus Android.Content.Res (Resources, AssetManager) and the layout inflater engine.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Content;
using Android.Views;

namespace AndroidStandIn
{
    /// <summary>Resource ids and names, from the nested classes (Id, Layout, Drawable, String, Animation,
    /// Style, Mipmap...) of every loaded assembly's class named Resource.</summary>
    public static class ResourceTable
    {
        static readonly object _lock = new object();
        static Dictionary<int, Tuple<string, string>> _byId;
        static Dictionary<string, int> _byName;
        static int _assemblyCount;
        static int _nextSynthetic = 0x7e000001;

        static ResourceTable()
        {
            AppDomain.CurrentDomain.AssemblyLoad += (s, e) => { lock (_lock) _byId = null; };
        }

        public static string NameOf(int id) { Load(); lock (_lock) return _byId.TryGetValue(id, out var v) ? v.Item2 : null; }
        public static string KindOf(int id) { Load(); lock (_lock) return _byId.TryGetValue(id, out var v) ? v.Item1 : null; }

        /// <summary>The id of a resource by kind ("Id", "Layout", "Drawable", ...) and name; 0 when none.</summary>
        public static int IdOf(string kind, string name)
        {
            Load();
            lock (_lock) return _byName.TryGetValue(kind + "/" + name, out var id) ? id : 0;
        }

        /// <summary>An "@+id/x" the Resource.Id class lacks gets a new id, as aapt would give it.</summary>
        internal static int NewId(string name)
        {
            Load();
            lock (_lock)
            {
                if (_byName.TryGetValue("Id/" + name, out var id)) return id;
                // Synthetic ids start below the 0x7f package range that aapt gives app resources.
                // They are handed out lazily at first reference rather than at build time.
                id = _nextSynthetic++;
                _byName["Id/" + name] = id;
                _byId[id] = Tuple.Create("Id", name);
                return id;
            }
        }

        /// <summary>Resolves "@kind/name" (also "@+id/name") to an id; 0 for anything else.</summary>
        public static int Resolve(string reference)
        {
            // Framework references ("@android:...") resolve to 0 here, where Android would look
            // them up in the system resources.
            if (string.IsNullOrEmpty(reference) || reference[0] != '@' || reference.StartsWith("@android:")) return 0;
            var slash = reference.IndexOf('/');
            if (slash < 0) return 0;
            var type = reference.Substring(1, slash - 1).TrimStart('+');
            var name = reference.Substring(slash + 1);
            string kind;
            switch (type)
            {
                case "id": kind = "Id"; break;
                case "layout": kind = "Layout"; break;
                case "drawable": kind = "Drawable"; break;
                case "mipmap": kind = "Mipmap"; break;
                case "string": kind = "String"; break;
                case "anim": kind = "Animation"; break;
                case "style": kind = "Style"; break;
                case "color": kind = "Color"; break;
                case "dimen": kind = "Dimension"; break;
                default: return 0;
            }
            var id = IdOf(kind, name);
            if (id == 0 && kind == "Id" && reference.StartsWith("@+")) id = NewId(name);
            return id;
        }

        static void Load()
        {
            lock (_lock)
            {
                var assemblies = AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic).ToArray();
                if (_byId != null && assemblies.Length == _assemblyCount) return;
                var byId = new Dictionary<int, Tuple<string, string>>();
                var byName = new Dictionary<string, int>();
                // Synthetic ids stay.
                if (_byId != null)
                    foreach (var kv in _byId.Where(k => k.Key >= 0x7e000000 && k.Key < 0x7f000000)) { byId[kv.Key] = kv.Value; byName[kv.Value.Item1 + "/" + kv.Value.Item2] = kv.Key; }
                var resourceClasses = new List<Type>();
                foreach (var a in assemblies)
                {
                    if (a.FullName.StartsWith("System") || a.FullName.StartsWith("Microsoft")) continue;
                    Type[] types;
                    try { types = a.GetTypes(); } catch (ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
                    resourceClasses.AddRange(types.Where(t => t.Name == "Resource" && !t.IsNested && t.IsClass));
                }
                // The app's table (the one with layouts) names first, as its values win at run time.
                foreach (var r in resourceClasses.OrderBy(t => t.GetNestedType("Layout") != null ? 0 : 1))
                {
                    foreach (var nested in r.GetNestedTypes(BindingFlags.Public | BindingFlags.NonPublic))
                    {
                        foreach (var f in nested.GetFields(BindingFlags.Public | BindingFlags.Static))
                        {
                            if (f.FieldType != typeof(int)) continue;
                            int value = (int)f.GetValue(null);
                            var key = nested.Name + "/" + f.Name;
                            if (!byName.ContainsKey(key)) byName[key] = value;
                            if (!byId.ContainsKey(value)) byId[value] = Tuple.Create(nested.Name, f.Name);
                        }
                    }
                }
                _byId = byId;
                _byName = byName;
                _assemblyCount = assemblies.Length;
            }
        }
    }

    /// <summary>The installed app's files: Resources/, Assets/ and AndroidManifest.xml under Root (the program's folder unless set).</summary>
    public static class ResourceFiles
    {
        static string _root;
        static Dictionary<string, string> _strings;

        public static string Root
        {
            get { return _root ?? AppContext.BaseDirectory; }
            set { _root = value; _strings = null; Manifest.Reset(); }
        }

        /// <summary>Resources/FOLDER/NAME.ext (also FOLDER-qualifier folders), or null.</summary>
        public static string Find(string folder, string name, params string[] extensions)
        {
            var res = Path.Combine(Root, "Resources");
            if (!Directory.Exists(res)) return null;
            // Device configuration is ignored. The plain folder comes first, then qualified ones
            // such as "layout-land" in directory order, whatever the screen or locale.
            var dirs = Directory.GetDirectories(res).Where(d => { var n = Path.GetFileName(d); return n == folder || n.StartsWith(folder + "-"); })
                .OrderBy(d => Path.GetFileName(d) == folder ? 0 : 1).ToList();
            foreach (var dir in dirs)
                foreach (var ext in extensions)
                {
                    var file = Path.Combine(dir, name + ext);
                    if (File.Exists(file)) return file;
                }
            // This second pass matches file names ignoring case, which Android does not.
            foreach (var dir in dirs)
                foreach (var file in Directory.GetFiles(dir))
                    foreach (var ext in extensions)
                        if (string.Equals(Path.GetFileName(file), name + ext, StringComparison.OrdinalIgnoreCase)) return file;
            return null;
        }

        /// <summary>A string from Resources/values*/*.xml (the default values folder wins), or null.</summary>
        public static string String(string name)
        {
            if (_strings == null)
            {
                var strings = new Dictionary<string, string>();
                var res = Path.Combine(Root, "Resources");
                if (Directory.Exists(res))
                {
                    // Only the folder named exactly "values" is read, so locale folders such as
                    // "values-de" never supply a string here.
                    foreach (var dir in Directory.GetDirectories(res).Where(d => Path.GetFileName(d) == "values"))
                        foreach (var file in Directory.GetFiles(dir, "*.xml"))
                            foreach (var e in XDocument.Load(file).Root.Elements("string"))
                            {
                                var key = (string)e.Attribute("name");
                                if (key != null && !strings.ContainsKey(key)) strings[key] = Unescape(e.Value);
                            }
                }
                _strings = strings;
            }
            return _strings.TryGetValue(name, out var s) ? s : null;
        }

        static string Unescape(string s)
        {
            s = s.Trim();
            if (s.Length >= 2 && s[0] == '"' && s[s.Length - 1] == '"') s = s.Substring(1, s.Length - 2);
            var sb = new System.Text.StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] == '\\' && i + 1 < s.Length)
                {
                    char c = s[++i];
                    sb.Append(c == 'n' ? '\n' : c == 't' ? '\t' : c);
                }
                else sb.Append(s[i]);
            }
            return sb.ToString();
        }

        public static string Asset(string path) { return Path.Combine(Root, "Assets", path); }
    }

    /// <summary>The installed app's AndroidManifest.xml plus what its attributes say ([Activity] etc.).</summary>
    public static class Manifest
    {
        static XDocument _doc;
        static readonly XNamespace A = "http://schemas.android.com/apk/res/android";

        internal static void Reset() { _doc = null; }

        static XElement Root
        {
            get
            {
                if (_doc == null)
                {
                    var file = Path.Combine(ResourceFiles.Root, "AndroidManifest.xml");
                    _doc = File.Exists(file) ? XDocument.Load(file) : new XDocument(new XElement("manifest"));
                }
                return _doc.Root;
            }
        }

        public static string Package { get { return (string)Root.Attribute("package") ?? "com.standin.app"; } }
        public static string VersionName { get { return (string)Root.Attribute(A + "versionName"); } }
        public static int VersionCode { get { return int.TryParse((string)Root.Attribute(A + "versionCode"), out var v) ? v : 0; } }

        /// <summary>The app's label: manifest application label (resolving @string/), else the package.</summary>
        public static string Label
        {
            get
            {
                var label = (string)Root.Element("application")?.Attribute(A + "label");
                if (label != null && label.StartsWith("@string/")) label = ResourceFiles.String(label.Substring(8));
                return label ?? Package;
            }
        }

        public static bool IsNoHistory(Type activity)
        {
            var a = activity.GetCustomAttribute<Android.App.ActivityAttribute>();
            return a != null && a.NoHistory;
        }
    }

    /// <summary>The attributes of one layout/anim XML element (android: and app: namespaces alike).</summary>
    public sealed class AttributeSet : Android.Util.IAttributeSet
    {
        readonly Dictionary<string, string> _values = new Dictionary<string, string>();

        AttributeSet(XElement e)
        {
            Element = e;
            foreach (var a in e.Attributes())
                if (!a.IsNamespaceDeclaration) _values[a.Name.LocalName] = a.Value;
        }

        public static AttributeSet Of(XElement e) { return new AttributeSet(e); }

        public XElement Element { get; }
        public int AttributeCount { get { return _values.Count; } }

        public string Get(string name) { return _values.TryGetValue(name, out var v) ? v : null; }

        /// <summary>A text attribute: "@string/x" resolved, literals as written.</summary>
        public string GetString(string name)
        {
            var v = Get(name);
            if (v == null) return null;
            if (v.StartsWith("@string/"))
            {
                var s = ResourceFiles.String(v.Substring(8));
                if (s == null) throw new Android.Content.Res.Resources.NotFoundException("String resource " + v);
                return s;
            }
            return v.StartsWith("\\@") ? v.Substring(1) : v;
        }

        public int GetResourceId(string name) { return ResourceTable.Resolve(Get(name)); }

        /// <summary>A dimension in px ("12dp", "12sp", "12px", "12"); the default when absent.</summary>
        public int GetDimension(string name, int defaultValue)
        {
            var v = Get(name);
            if (v == null) return defaultValue;
            return Dimension(v);
        }

        public static int Dimension(string v)
        {
            v = v.Trim();
            float factor = 1;
            foreach (var unit in new[] { "dip", "dp", "sp", "px" })
                if (v.EndsWith(unit))
                {
                    // sp also uses Density, so font scaling is always 1. Units such as pt, in or
                    // mm stay in the string, and float.Parse then throws a FormatException.
                    factor = unit == "px" ? 1 : Device.Density;
                    v = v.Substring(0, v.Length - unit.Length);
                    break;
                }
            return (int)Math.Round(float.Parse(v, CultureInfo.InvariantCulture) * factor);
        }

        /// <summary>layout_width/layout_height: match_parent/fill_parent -1, wrap_content -2, else px.</summary>
        public int GetLayoutSize(string name)
        {
            var v = Get(name);
            // A missing size falls back to WrapContent, where Android's inflater fails when
            // layout_width or layout_height is missing.
            if (v == null) return ViewGroup.LayoutParams.WrapContent;
            if (v == "match_parent" || v == "fill_parent") return ViewGroup.LayoutParams.MatchParent;
            if (v == "wrap_content") return ViewGroup.LayoutParams.WrapContent;
            return Dimension(v);
        }
    }

    /// <summary>Builds views from layout XML as Android's LayoutInflater does.</summary>
    public static class Inflater
    {
        /// <summary>Makes the view for a &lt;fragment android:name=... /&gt; element (set by the fragment stand-in); null means unsupported.</summary>
        public static Func<Context, ViewGroup, AttributeSet, View> FragmentTag;

        static readonly Dictionary<string, Type> _types = new Dictionary<string, Type>(StringComparer.OrdinalIgnoreCase);

        public static View Inflate(Context context, int layoutId, ViewGroup root, bool attachToRoot)
        {
            var name = ResourceTable.NameOf(layoutId);
            var file = name == null ? null : ResourceFiles.Find("layout", name, ".xml");
            if (file == null) throw new Android.Content.Res.Resources.NotFoundException("Resource ID #0x" + layoutId.ToString("x"));
            var element = XDocument.Load(file).Root;

            if (element.Name.LocalName == "merge")
            {
                if (root == null || !attachToRoot) throw new Android.Views.InflateException("<merge /> can be used only with a valid ViewGroup root and attachToRoot=true");
                AddChildren(context, element, root);
                return root;
            }

            var view = Create(context, element, root);
            if (root != null)
            {
                var lp = root.GenerateLayoutParams(AttributeSet.Of(element));
                if (attachToRoot) { root.AddView(view, lp); return root; }
                view.LayoutParameters = lp;
            }
            return view;
        }

        static View Create(Context context, XElement element, ViewGroup parent)
        {
            var tag = element.Name.LocalName;
            var attrs = AttributeSet.Of(element);
            if (tag == "include")
            {
                var layout = attrs.GetResourceId("layout");
                var included = Inflate(context, layout, null, false);
                var id = attrs.GetResourceId("id");
                if (id != 0) included.Id = id;
                var vis = attrs.Get("visibility");
                if (vis != null) included.Visibility = vis == "gone" ? ViewStates.Gone : vis == "invisible" ? ViewStates.Invisible : ViewStates.Visible;
                if (attrs.Get("layout_width") == null && parent != null)
                {
                    // Without layout_* on the include, the included root keeps its own.
                    var name = ResourceTable.NameOf(layout);
                    var root = XDocument.Load(ResourceFiles.Find("layout", name, ".xml")).Root;
                    included.LayoutParameters = parent.GenerateLayoutParams(AttributeSet.Of(root));
                }
                return included;
            }
            if (tag == "fragment")
            {
                var v = FragmentTag?.Invoke(context, parent, attrs);
                if (v == null) throw new Android.Views.InflateException("Binary XML: <fragment> is not supported by this device");
                return v;
            }

            var typeName = tag == "view" ? attrs.Get("class") : tag;
            var type = ResolveType(typeName);
            if (type == null) throw new Android.Views.InflateException("Binary XML: Error inflating class " + typeName);

            View view;
            // A view class with only a (Context) constructor is still built here. Android's
            // inflater needs the (Context, IAttributeSet) constructor and fails without it.
            var ctor2 = type.GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(Context), typeof(Android.Util.IAttributeSet) }, null);
            try
            {
                if (ctor2 != null) view = (View)ctor2.Invoke(new object[] { context, attrs });
                else view = (View)Activator.CreateInstance(type, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new object[] { context }, null);
            }
            catch (TargetInvocationException e)
            {
                throw new Android.Views.InflateException("Binary XML: Error inflating class " + typeName + ": " + e.InnerException?.Message, e.InnerException);
            }
            view.ApplyAttributes(attrs);
            if (view is ViewGroup group) AddChildren(context, element, group);
            return view;
        }

        static void AddChildren(Context context, XElement element, ViewGroup group)
        {
            foreach (var child in element.Elements())
            {
                // A requestFocus child is dropped, where Android would give focus to the enclosing
                // view.
                if (child.Name.LocalName == "requestFocus") continue;
                var view = Create(context, child, group);
                var lp = child.Name.LocalName == "include" && view.LayoutParameters != null && AttributeSet.Of(child).Get("layout_width") == null
                    ? view.LayoutParameters
                    : group.GenerateLayoutParams(AttributeSet.Of(child));
                view.LayoutParameters = null;
                group.AddView(view, lp);
            }
        }

        static readonly string[] _prefixes = { "Android.Widget.", "Android.Views.", "Android.Webkit." };

        /// <summary>Short platform names resolve in Android.Widget / Android.Views; dotted names are full type names (any case).</summary>
        public static Type ResolveType(string name)
        {
            lock (_types)
            {
                if (_types.TryGetValue(name, out var cached)) return cached;
                var candidates = name.Contains('.') ? new[] { name } : _prefixes.Select(p => p + name).ToArray();
                Type found = null;
                foreach (var a in AppDomain.CurrentDomain.GetAssemblies().Where(x => !x.IsDynamic))
                {
                    Type[] types;
                    try { types = a.GetTypes(); } catch (ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
                    foreach (var c in candidates)
                    {
                        // Matching ignores case and accepts nested types with '+' read as '.',
                        // unlike Android's case-sensitive class lookup.
                        found = types.FirstOrDefault(t => string.Equals(t.FullName?.Replace('+', '.'), c, StringComparison.OrdinalIgnoreCase) && typeof(View).IsAssignableFrom(t));
                        if (found != null) break;
                    }
                    if (found != null) break;
                }
                if (found != null) _types[name] = found;
                return found;
            }
        }
    }
}

namespace Android.Views
{
    public class InflateException : Java.Lang.RuntimeException
    {
        public InflateException(string message) : base(message) { }
        public InflateException(string message, System.Exception inner) : base(message + (inner != null ? " (" + inner.GetType().Name + ")" : "")) { InnerError = inner; }
        public System.Exception InnerError { get; }
    }
}

namespace Android.Content.Res
{
    public class Resources : Java.Lang.Object
    {
        internal static readonly Resources App = new Resources();
        /// <summary>
        /// Resources.System resolves ids and strings from the app's own tables, just as App does,
        /// rather than holding only framework resources.
        /// </summary>
        static readonly Resources _system = new Resources();

        public static Resources System { get { return _system; } }

        public AssetManager Assets { get; } = new AssetManager();

        /// <summary>The device's screen: DEVICE_SCREEN pixels at DEVICE_DENSITY.</summary>
        public Android.Util.DisplayMetrics DisplayMetrics
        {
            get
            {
                // Font scale is fixed at 1 (ScaledDensity equals Density), and Xdpi/Ydpi come from
                // density instead of the physical screen. A density of 2 gives DensityDpi 320 and
                // 320 dpi each way.
                var d = AndroidStandIn.Device.Density;
                return new Android.Util.DisplayMetrics
                {
                    WidthPixels = AndroidStandIn.Device.ScreenWidth,
                    HeightPixels = AndroidStandIn.Device.ScreenHeight,
                    Density = d,
                    ScaledDensity = d,
                    DensityDpi = (Android.Util.DisplayMetricsDensity)(int)Math.Round(160 * d),
                    Xdpi = 160 * d,
                    Ydpi = 160 * d,
                };
            }
        }

        public string GetString(int id)
        {
            var name = AndroidStandIn.ResourceTable.NameOf(id);
            // The id's kind is not checked, so a layout or drawable id whose name matches a string
            // returns that string. Android throws NotFoundException for an id that is not a
            // string.
            var s = name == null ? null : AndroidStandIn.ResourceFiles.String(name);
            if (s == null) throw new NotFoundException("String resource ID #0x" + id.ToString("x"));
            return s;
        }

        public Android.Graphics.Drawables.Drawable GetDrawable(int id)
        {
            var bm = Android.Graphics.BitmapFactory.DecodeResource(this, id);
            if (bm == null) throw new NotFoundException("Drawable resource ID #0x" + id.ToString("x"));
            return new Android.Graphics.Drawables.BitmapDrawable(this, bm);
        }

        public class NotFoundException : Java.Lang.RuntimeException
        {
            public NotFoundException(string message) : base(message) { }
        }
    }

    /// <summary>The app's Assets folder.</summary>
    public class AssetManager : Java.Lang.Object
    {
        public Stream Open(string fileName)
        {
            var path = AndroidStandIn.ResourceFiles.Asset(fileName);
            // Throws .NET's FileNotFoundException, where Android's AssetManager raises a Java
            // IOException (FileNotFoundException).
            if (!File.Exists(path)) throw new FileNotFoundException(fileName);
            return File.OpenRead(path);
        }

        public string[] List(string path)
        {
            var dir = AndroidStandIn.ResourceFiles.Asset(path);
            return Directory.Exists(dir) ? Directory.GetFileSystemEntries(dir).Select(Path.GetFileName).ToArray() : new string[0];
        }

        internal bool Exists(string fileName) { return File.Exists(AndroidStandIn.ResourceFiles.Asset(fileName)); }
    }
}
