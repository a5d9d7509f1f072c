namespace LORVOLIA.MessageHandler.Resources {
    /// <summary>
    ///   Egy erősen típusos erőforrás-osztály helyi karakterláncként való kereséshez stb.
    /// </summary>
    // Ezt az osztályt az osztály ResGen vagy Visual Studio automatikusan létrehozta.
    // NE módosítsa, hacsak meg nem Újra generálta a .ResX fájl, vagy újra nem indította a ResGen
    // /str opcióval vagy újraépítette a Visual Stúdió használatával.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class ResourceHU {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ResourceHU() {
        }
        
        /// <summary>
        ///   A(z) ResourceManager (belső)  példány visszaadása, amelyet ez az osztály használ.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("LORVOLIA.MessageHandler.Resources.ResourceHU", typeof(ResourceHU).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Minden erőforrás-keresés felülbírálása az aktuális szál CurrentUICultur tulajdonság szerint megadott kultúrán keresztül.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Keres egy lokalizált karakterláncot.
        /// </summary>
        internal static string AddAddressesForm_Message1 {
            get {
                return ResourceManager.GetString("AddAddressesForm_Message1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Keres egy lokalizált karakterláncot.
        /// </summary>
        internal static string AddAddressesForm_Message2 {
            get {
                return ResourceManager.GetString("AddAddressesForm_Message2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Keres egy lokalizált karakterláncot.
        /// </summary>
        internal static string AddAddressesForm_Message3 {
            get {
                return ResourceManager.GetString("AddAddressesForm_Message3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Keres egy lokalizált karakterláncot.
        /// </summary>
        internal static string AddAddressesForm_Message4 {
            get {
                return ResourceManager.GetString("AddAddressesForm_Message4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Keres egy lokalizált karakterláncot.
        /// </summary>
        internal static string CheckConfigurationSettingsClass_BadSetting {
            get {
                return ResourceManager.GetString("CheckConfigurationSettingsClass_BadSetting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Keres egy lokalizált karakterláncot.
        /// </summary>
        internal static string CheckConfigurationSettingsClass_RequiredField {
            get {
                return ResourceManager.GetString("CheckConfigurationSettingsClass_RequiredField", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Keres egy lokalizált karakterláncot.
        /// </summary>
        internal static string ConfigValues_Message1 {
            get {
                return ResourceManager.GetString("ConfigValues_Message1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Keres egy lokalizált karakterláncot.
        /// </summary>
        internal static string ConfigValues_Message2 {
            get {
                return ResourceManager.GetString("ConfigValues_Message2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Keres egy lokalizált karakterláncot.
        /// </summary>
        internal static string DataBaseUtilityClass_Message1 {
            get {
                return ResourceManager.GetString("DataBaseUtilityClass_Message1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Keres egy lokalizált karakterláncot.
        /// </summary>
        internal static string DataBaseUtilityClass_Message2 {
            get {
                return ResourceManager.GetString("DataBaseUtilityClass_Message2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Keres egy lokalizált karakterláncot.
        /// </summary>
        internal static string DataBaseUtilityClass_Message3 {
            get {
                return ResourceManager.GetString("DataBaseUtilityClass_Message3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Keres egy lokalizált karakterláncot.
        /// </summary>
        internal static string DataBaseUtilityClass_Message4 {
            get {
                return ResourceManager.GetString("DataBaseUtilityClass_Message4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Keres egy lokalizált karakterláncot.
        /// </summary>
        internal static string DataBaseUtilityClass_Message5 {
            get {
                return ResourceManager.GetString("DataBaseUtilityClass_Message5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Keres egy lokalizált karakterláncot.
        /// </summary>
        internal static string DataBaseUtilityClass_Message6 {
            get {
                return ResourceManager.GetString("DataBaseUtilityClass_Message6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Keres egy lokalizált karakterláncot.
        /// </summary>
        internal static string DataBaseUtilityClass_Message7 {
            get {
                return ResourceManager.GetString("DataBaseUtilityClass_Message7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Keres egy lokalizált karakterláncot.
        /// </summary>
        internal static string DataBaseUtilityClass_Message8 {
            get {
                return ResourceManager.GetString("DataBaseUtilityClass_Message8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Keres egy lokalizált karakterláncot.
        /// </summary>
        internal static string DataBaseUtilityClass_Message9 {
            get {
                return ResourceManager.GetString("DataBaseUtilityClass_Message9", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Keres egy lokalizált karakterláncot.
        /// </summary>
        internal static string InternetClass_Error1 {
            get {
                return ResourceManager.GetString("InternetClass_Error1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Keres egy lokalizált karakterláncot.
        /// </summary>
        internal static string InternetClass_Error2 {
            get {
                return ResourceManager.GetString("InternetClass_Error2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Keres egy lokalizált karakterláncot.
        /// </summary>
        internal static string InternetClass_Error3 {
            get {
                return ResourceManager.GetString("InternetClass_Error3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Keres egy lokalizált karakterláncot.
        /// </summary>
        internal static string InternetClass_Error4 {
            get {
                return ResourceManager.GetString("InternetClass_Error4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Keres egy lokalizált karakterláncot.
        /// </summary>
        internal static string InternetClass_Error5 {
            get {
                return ResourceManager.GetString("InternetClass_Error5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Keres egy lokalizált karakterláncot.
        /// </summary>
        internal static string InternetClass_Error6 {
            get {
                return ResourceManager.GetString("InternetClass_Error6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Keres egy lokalizált karakterláncot.
        /// </summary>
        internal static string PictureClass_Error1 {
            get {
                return ResourceManager.GetString("PictureClass_Error1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Keres egy lokalizált karakterláncot.
        /// </summary>
        internal static string StatusForm_Massage1 {
            get {
                return ResourceManager.GetString("StatusForm_Massage1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Keres egy lokalizált karakterláncot.
        /// </summary>
        internal static string StatusForm_Massage2 {
            get {
                return ResourceManager.GetString("StatusForm_Massage2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Keres egy lokalizált karakterláncot.
        /// </summary>
        internal static string StatusForm_Massage3 {
            get {
                return ResourceManager.GetString("StatusForm_Massage3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Keres egy lokalizált karakterláncot.
        /// </summary>
        internal static string Title_Error {
            get {
                return ResourceManager.GetString("Title_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Keres egy lokalizált karakterláncot.
        /// </summary>
        internal static string Title_Information {
            get {
                return ResourceManager.GetString("Title_Information", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Keres egy lokalizált karakterláncot.
        /// </summary>
        internal static string Title_Question {
            get {
                return ResourceManager.GetString("Title_Question", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Keres egy lokalizált karakterláncot.
        /// </summary>
        internal static string Title_Stop {
            get {
                return ResourceManager.GetString("Title_Stop", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Keres egy lokalizált karakterláncot.
        /// </summary>
        internal static string Title_Warning {
            get {
                return ResourceManager.GetString("Title_Warning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Keres egy lokalizált karakterláncot.
        /// </summary>
        internal static string ValidationClass_Error1 {
            get {
                return ResourceManager.GetString("ValidationClass_Error1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Keres egy lokalizált karakterláncot.
        /// </summary>
        internal static string ValidationClass_Error2 {
            get {
                return ResourceManager.GetString("ValidationClass_Error2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Keres egy lokalizált karakterláncot.
        /// </summary>
        internal static string WaitForm_Massage1 {
            get {
                return ResourceManager.GetString("WaitForm_Massage1", resourceCulture);
            }
        }
    }
}
