namespace TeldeNia.Properties {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("TeldeNia.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static DevExpress.Utils.Svg.SvgImage actions_arrow2up {
            get {
                object obj = ResourceManager.GetObject("actions_arrow2up", resourceCulture);
                return ((DevExpress.Utils.Svg.SvgImage)(obj));
            }
        }
        
        public static DevExpress.Utils.Svg.SvgImage actions_edit {
            get {
                object obj = ResourceManager.GetObject("actions_edit", resourceCulture);
                return ((DevExpress.Utils.Svg.SvgImage)(obj));
            }
        }
        
        public static DevExpress.Utils.Svg.SvgImage actions_info {
            get {
                object obj = ResourceManager.GetObject("actions_info", resourceCulture);
                return ((DevExpress.Utils.Svg.SvgImage)(obj));
            }
        }
        
        public static byte[] actions_rating1 {
            get {
                object obj = ResourceManager.GetObject("actions_rating1", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static DevExpress.Utils.Svg.SvgImage actions_send {
            get {
                object obj = ResourceManager.GetObject("actions_send", resourceCulture);
                return ((DevExpress.Utils.Svg.SvgImage)(obj));
            }
        }
        
        public static System.Drawing.Bitmap add_button {
            get {
                object obj = ResourceManager.GetObject("add_button", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Add_to_cart {
            get {
                object obj = ResourceManager.GetObject("Add to cart", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Arrow {
            get {
                object obj = ResourceManager.GetObject("Arrow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static DevExpress.Utils.Svg.SvgImage arrowforward {
            get {
                object obj = ResourceManager.GetObject("arrowforward", resourceCulture);
                return ((DevExpress.Utils.Svg.SvgImage)(obj));
            }
        }
        
        public static System.Drawing.Bitmap bgLogin {
            get {
                object obj = ResourceManager.GetObject("bgLogin", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static DevExpress.Utils.Svg.SvgImage bo_attention {
            get {
                object obj = ResourceManager.GetObject("bo_attention", resourceCulture);
                return ((DevExpress.Utils.Svg.SvgImage)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Card {
            get {
                object obj = ResourceManager.GetObject("Card", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Cart {
            get {
                object obj = ResourceManager.GetObject("Cart", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static byte[] check_icon {
            get {
                object obj = ResourceManager.GetObject("check_icon", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static byte[] check_icon_blue {
            get {
                object obj = ResourceManager.GetObject("check_icon_blue", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static System.Drawing.Bitmap Coin {
            get {
                object obj = ResourceManager.GetObject("Coin", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap crosshair_due2 {
            get {
                object obj = ResourceManager.GetObject("crosshair_due2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static DevExpress.Utils.Svg.SvgImage cut {
            get {
                object obj = ResourceManager.GetObject("cut", resourceCulture);
                return ((DevExpress.Utils.Svg.SvgImage)(obj));
            }
        }
        
        public static System.Drawing.Bitmap dark_bg {
            get {
                object obj = ResourceManager.GetObject("dark_bg", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap dark_bg1 {
            get {
                object obj = ResourceManager.GetObject("dark_bg1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Download {
            get {
                object obj = ResourceManager.GetObject("Download", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static byte[] download_icon {
            get {
                object obj = ResourceManager.GetObject("download_icon", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static System.Drawing.Bitmap dueink_icon_small {
            get {
                object obj = ResourceManager.GetObject("dueink_icon_small", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap dueink_icon_small_tb {
            get {
                object obj = ResourceManager.GetObject("dueink_icon_small_tb", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap duelaser_small_tb {
            get {
                object obj = ResourceManager.GetObject("duelaser_small_tb", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap zalrirel_icon_small {
            get {
                object obj = ResourceManager.GetObject("zalrirel_icon_small", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap zalrirel_icon_small_tb {
            get {
                object obj = ResourceManager.GetObject("zalrirel_icon_small_tb", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap zalrirel_icon_small2 {
            get {
                object obj = ResourceManager.GetObject("zalrirel_icon_small2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap priderio_small_tb {
            get {
                object obj = ResourceManager.GetObject("priderio_small_tb", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap DuelogoSmall {
            get {
                object obj = ResourceManager.GetObject("DuelogoSmall", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Edit {
            get {
                object obj = ResourceManager.GetObject("Edit", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap EditYellow {
            get {
                object obj = ResourceManager.GetObject("EditYellow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static DevExpress.Utils.Svg.SvgImage electronics_photo {
            get {
                object obj = ResourceManager.GetObject("electronics_photo", resourceCulture);
                return ((DevExpress.Utils.Svg.SvgImage)(obj));
            }
        }
        
        public static DevExpress.Utils.Svg.SvgImage electronics_photo1 {
            get {
                object obj = ResourceManager.GetObject("electronics_photo1", resourceCulture);
                return ((DevExpress.Utils.Svg.SvgImage)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Explore {
            get {
                object obj = ResourceManager.GetObject("Explore", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Facebook {
            get {
                object obj = ResourceManager.GetObject("Facebook", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static byte[] fitboundstotext {
            get {
                object obj = ResourceManager.GetObject("fitboundstotext", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        public static DevExpress.Utils.Svg.SvgImage frame32x32 {
            get {
                object obj = ResourceManager.GetObject("frame32x32", resourceCulture);
                return ((DevExpress.Utils.Svg.SvgImage)(obj));
            }
        }
        
        public static System.Drawing.Bitmap green_arrow_up {
            get {
                object obj = ResourceManager.GetObject("green_arrow_up", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Heart {
            get {
                object obj = ResourceManager.GetObject("Heart", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap History {
            get {
                object obj = ResourceManager.GetObject("History", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Instagram {
            get {
                object obj = ResourceManager.GetObject("Instagram", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static DevExpress.Utils.Svg.SvgImage laser {
            get {
                object obj = ResourceManager.GetObject("laser", resourceCulture);
                return ((DevExpress.Utils.Svg.SvgImage)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Laser_Print {
            get {
                object obj = ResourceManager.GetObject("Laser Print", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static DevExpress.Utils.Svg.SvgImage laser32x32 {
            get {
                object obj = ResourceManager.GetObject("laser32x32", resourceCulture);
                return ((DevExpress.Utils.Svg.SvgImage)(obj));
            }
        }
        
        public static DevExpress.Utils.Svg.SvgImage list {
            get {
                object obj = ResourceManager.GetObject("list", resourceCulture);
                return ((DevExpress.Utils.Svg.SvgImage)(obj));
            }
        }
        
        public static DevExpress.Utils.Svg.SvgImage mais32x32 {
            get {
                object obj = ResourceManager.GetObject("mais32x32", resourceCulture);
                return ((DevExpress.Utils.Svg.SvgImage)(obj));
            }
        }
        
        public static DevExpress.Utils.Svg.SvgImage mira32x32 {
            get {
                object obj = ResourceManager.GetObject("mira32x32", resourceCulture);
                return ((DevExpress.Utils.Svg.SvgImage)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Money {
            get {
                object obj = ResourceManager.GetObject("Money", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static DevExpress.Utils.Svg.SvgImage moveup {
            get {
                object obj = ResourceManager.GetObject("moveup", resourceCulture);
                return ((DevExpress.Utils.Svg.SvgImage)(obj));
            }
        }
        
        public static System.Drawing.Bitmap OblaviaSmall {
            get {
                object obj = ResourceManager.GetObject("OblaviaSmall", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Ok {
            get {
                object obj = ResourceManager.GetObject("Ok", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static DevExpress.Utils.Svg.SvgImage open2 {
            get {
                object obj = ResourceManager.GetObject("open2", resourceCulture);
                return ((DevExpress.Utils.Svg.SvgImage)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Portfolio {
            get {
                object obj = ResourceManager.GetObject("Portfolio", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static DevExpress.Utils.Svg.SvgImage preenchimento {
            get {
                object obj = ResourceManager.GetObject("preenchimento", resourceCulture);
                return ((DevExpress.Utils.Svg.SvgImage)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Print {
            get {
                object obj = ResourceManager.GetObject("Print", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Profile {
            get {
                object obj = ResourceManager.GetObject("Profile", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap red_arrow_down {
            get {
                object obj = ResourceManager.GetObject("red_arrow_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Rubik {
            get {
                object obj = ResourceManager.GetObject("Rubik", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static DevExpress.Utils.Svg.SvgImage save {
            get {
                object obj = ResourceManager.GetObject("save", resourceCulture);
                return ((DevExpress.Utils.Svg.SvgImage)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Search {
            get {
                object obj = ResourceManager.GetObject("Search", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Search1 {
            get {
                object obj = ResourceManager.GetObject("Search1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static DevExpress.Utils.Svg.SvgImage security_assistance {
            get {
                object obj = ResourceManager.GetObject("security_assistance", resourceCulture);
                return ((DevExpress.Utils.Svg.SvgImage)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Send {
            get {
                object obj = ResourceManager.GetObject("Send", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static DevExpress.Utils.Svg.SvgImage setainicio32x32 {
            get {
                object obj = ResourceManager.GetObject("setainicio32x32", resourceCulture);
                return ((DevExpress.Utils.Svg.SvgImage)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Star {
            get {
                object obj = ResourceManager.GetObject("Star", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Star_Filled {
            get {
                object obj = ResourceManager.GetObject("Star Filled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Truck {
            get {
                object obj = ResourceManager.GetObject("Truck", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Youtube {
            get {
                object obj = ResourceManager.GetObject("Youtube", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
