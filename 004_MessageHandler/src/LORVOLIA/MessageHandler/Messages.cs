using System;
using System.Globalization;
using System.Resources;

namespace LORVOLIA.MessageHandler
{
    /// <summary>
    /// Az osztály látható része.
    /// </summary>
    public static class Messages
    {
        #region Kulcsok

        /// <summary>
        /// A várakozó ablak üzenetének kulcsa.
        /// </summary>
        public const string PLEASE_WAIT = "PleaseWait";

        /// <summary>
        /// A címek hozzáadása ablak címének kulcsa.
        /// </summary>
        public const string ADD_ADDRESSES = "AddAddressesForm_Title";

        /// <summary>
        /// A címek hozzáadása ablak magyarázó szövegének kulcsa.
        /// </summary>
        public const string LORVOLIA_LABEL = "AddAddressesForm_Label";

        /// <summary>
        /// A Mégse gomb feliratának kulcsa.
        /// </summary>
        public const string CANCEL_BUTTON = "Button_Cancel";

        /// <summary>
        /// Az OK gomb feliratának kulcsa.
        /// </summary>
        public const string OK_BUTTON = "Button_OK";

        #endregion

        /// <summary>
        /// Program nyelvének beállítása.
        /// </summary>
        public static string ProgramLanguage
        {
            set
            {
                //Alapértelmezetten a magyar nyelvet használja.
                _programLanguage = value;
                switch (_programLanguage.ToLower())
                {
                    case "hu":
                        _rm = new ResourceManager("LORVOLIA.MessageHandler.Resources.ResourceHU", typeof(Resources.ResourceHU).Assembly);
                        break;
                    case "sr":
                        _rm = new ResourceManager("LORVOLIA.MessageHandler.Resources.ResourceSR", typeof(Resources.ResourceSR).Assembly);
                        break;
                    case "en":
                        _rm = new ResourceManager("LORVOLIA.MessageHandler.Resources.ResourceEN", typeof(Resources.ResourceEN).Assembly);
                        break;
                    default:
                        _rm = new ResourceManager("LORVOLIA.MessageHandler.Resources.ResourceHU", typeof(Resources.ResourceHU).Assembly);
                        break;
                }
            }
        }

        /// <summary>
        /// Hiba típusú üzenetablak címében szereplő üzenet.
        /// </summary>
        public static string Error
        {
            get
            {
                return GetMessageInCurrentLanguage("Title_Error");
            }
        }

        /// <summary>
        /// Figyelmeztető típusú üzenetablak címében szereplő üzenet.
        /// </summary>
        public static string Warning
        {
            get
            {
                return GetMessageInCurrentLanguage("Title_Warning");
            }
        }

        /// <summary>
        /// Információs üzenetablak címében szereplő üzenet.
        /// </summary>
        public static string Information
        {
            get
            {
                return GetMessageInCurrentLanguage("Title_Information");
            }
        }

        /// <summary>
        /// Kérdés típusú üzenetablak címében szereplő üzenet.
        /// </summary>
        public static string Question
        {
            get
            {
                return GetMessageInCurrentLanguage("Title_Question");
            }
        }

        /// <summary>
        /// Leállító típusú üzenetablak címében szereplő üzenet.
        /// </summary>
        public static string Stop
        {
            get
            {
                return GetMessageInCurrentLanguage("Title_Stop");
            }
        }

        /// <summary>
        /// Metódus, amely a paraméterül megadott erőforrásból lekérdezi az érték tulajdonsághoz tartozó szöveget aktuális kultúrafüggő formában.
        /// </summary>
        /// <param name="resourceName">Az űrlaphoz tartozó .resx állományban az azonosító kulcséra hivatkozó név (edit name).</param>
        public static string GetMessageInCurrentLanguage(string resourceName)
        {
            CultureInfo culture = CultureInfo.CurrentCulture;
            return _rm.GetString(resourceName, culture);
        }
        
        /// <summary>
        /// Az aktuális nyelv erőforrás-kezelője.
        /// </summary>
        private static ResourceManager _rm = new ResourceManager("LORVOLIA.MessageHandler.Resources.ResourceHU", typeof(Resources.ResourceHU).Assembly);

        /// <summary>
        /// Program nyelvét tartalmazó változó.
        /// </summary>
        private static string _programLanguage = "hu";
    }
}
