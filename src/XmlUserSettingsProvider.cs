using System;
using System.Configuration;
using System.Collections.Specialized;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Globalization;

/// <summary>
/// Определяет поставщика настроек приложения,
/// который использует файл .config на диске для хранения и извлечения значений настроек.
/// </summary>
internal sealed class XmlUserSettingsProvider : SettingsProvider
{
    #region Кодирование текста

    private XmlTextCodec _innerTextMode;

    /// <summary>
    /// Преобразует текстовые значения настроек в экранированный XML и обратно.
    /// </summary>
    private sealed class XmlTextCodec
    {
        internal XmlTextCodec()
        {
            // Field initializers run before the constructor body, so _xmlDocument already exists
            // here even though it is declared below.
            this._xmlElement = this._xmlDocument.CreateElement("temp");
        }

        /// <summary>
        /// Используя сериализацию XML, безусловно кодирует указанную строку.
        /// </summary>
        /// <param name="plainTextString">Исходная строка.</param>
        internal string Encode(string plainTextString)
        {
            if (string.IsNullOrEmpty(plainTextString))
                return plainTextString;

            // Setting InnerText escapes markup characters and InnerXml returns the escaped form,
            // so "a<b" becomes "a&lt;b".
            this._xmlElement.InnerText = plainTextString;

            return this._xmlElement.InnerXml;
        }

        /// <summary>
        /// Используя сериализацию XML, безусловно декодирует указанную строку.
        /// </summary>
        /// <param name="encodedString">Кодированная строка.</param>
        internal string Decode(string encodedString)
        {
            if (string.IsNullOrEmpty(encodedString))
                return encodedString;

            // InnerXml parses its input, so text that is not a well-formed fragment throws
            // XmlException.
            this._xmlElement.InnerXml = encodedString;

            return this._xmlElement.InnerText;
        }

        private XmlElement _xmlElement = null;
        private XmlDocument _xmlDocument = new XmlDocument();

    }

    #endregion

    #region Путь к файлу конфигурации

    /// <summary>
    /// Static, so it is shared by every provider instance. It must be set before the first load or
    /// save to take effect.
    /// </summary>
    private static string _applicationConfigPath;

    /// <summary>
    /// Устанавливает полный путь к файлу конфигурации приложения.
    /// Если путь не определён, используется каталог AppData для текущего приложения.
    /// </summary>
    public static void SetCustomConfigPath(string applicationConfigPath)
    {
        _applicationConfigPath = applicationConfigPath;
    }

    /// <summary>
    /// Получает полный путь к файлу конфигурации приложения.
    /// </summary>
    public static string GetCustomConfigPath()
    {
        return _applicationConfigPath;
    }

    #endregion

    #region Конструктор

    public XmlUserSettingsProvider()
    {
    }

    /// <summary>
    /// The codec is created only on the first non-Xml write.
    /// </summary>
    private XmlTextCodec GetInnerTextMode()
    {
        if (_innerTextMode == null)
            _innerTextMode = new XmlTextCodec();

        return _innerTextMode;
    }
    #endregion

    #region Проверка атрибутов
    private bool IsApplicationScoped(SettingsProperty setting)
    {
        return IsDefinitedSetting(setting, typeof(ApplicationScopedSettingAttribute));
    }

    private bool IsUserScoped(SettingsProperty setting)
    {
        return IsDefinitedSetting(setting, typeof(UserScopedSettingAttribute));
    }

    private bool IsDefinitedSetting(SettingsProperty setting, Type attributeType)
    {
        // Both attributes are checked on every call, so a setting with neither or both throws
        // whichever scope is asked about.
        bool isApplicationScoped = setting.Attributes[typeof(ApplicationScopedSettingAttribute)] != null;
        bool isUserScoped;

        if ((isUserScoped = setting.Attributes[typeof(UserScopedSettingAttribute)] != null) && isApplicationScoped)
            throw new Exception("Can't mark a setting as User and Application-scoped: " + setting.Name);

        if (!isUserScoped && !isApplicationScoped)
            throw new Exception("Must mark a setting as User or Application-scoped: " + setting.Name);

        if (attributeType == typeof(ApplicationScopedSettingAttribute))
            return isApplicationScoped;

        if (attributeType == typeof(UserScopedSettingAttribute))
            return isUserScoped;

        // Attribute types other than the two scopes give false once the checks pass.
        return false;
    }
    #endregion

    #region Реализация интерфейса ISettingsProvider
    /// <summary>
    /// Заголовок приложения, совпадает с ProductName.
    /// </summary>
    public override string ApplicationName
    {
        get { return Application.ProductName; }
        // Assignments are ignored, so the name always follows ProductName.
        set { }
    }

    public override void Initialize(string name, NameValueCollection config)
    {
        // Passes the product name instead of the name argument.
        base.Initialize(this.ApplicationName, config);
    }

    public override SettingsPropertyValueCollection GetPropertyValues(SettingsContext context, SettingsPropertyCollection collection)
    {
        SettingsPropertyValueCollection values;
        // The file is read again on every call, and nothing is cached between calls.
        XmlDocument xmlDocument = LoadOrCreateDocument();

        values = new SettingsPropertyValueCollection();

        // определяем группу свойств приложения
        string sectionName = BuildStorageKey(context);

        // добавляем свойства в коллекцию конфигурации приложения
        foreach (SettingsProperty property in collection)
        {
            // создаём значение свойства
            SettingsPropertyValue propertyValue = ReadPropertyValue(xmlDocument, sectionName, property);

            // добавляем значение к коллекции
            values.Add(propertyValue);
        }

        return values;

    }

    public override void SetPropertyValues(SettingsContext context, SettingsPropertyValueCollection collection)
    {
        // Loading first keeps the entries for settings that are not in this collection.
        XmlDocument xmlDocument = this.LoadOrCreateDocument();

        // определяем группу свойств приложения
        string sectionName = this.BuildStorageKey(context);

        // оставляем изменённые строки
        foreach (SettingsPropertyValue propertyValue in collection)
        {
            // Only changed user-scoped values are written. Other entries keep what the freshly
            // loaded file holds, because the document is reloaded on each save.
            // Reading the value marks a list that its callers changed in place since the last save
            // as changed, and serializes it anew.
            _ = propertyValue.PropertyValue;
            if (propertyValue.IsDirty && !IsApplicationScoped(propertyValue.Property))
            {
                // сохраняем значение в XmlNode
                WritePropertyValue(xmlDocument, sectionName, propertyValue);
            }
        }

        string userConfigPath = this.GetConfigFilePath();

        // создаём папку, если она не определена
        this.EnsureDirectoryExists(userConfigPath);

        // сохраняем файл
        xmlDocument.Save(userConfigPath);
    }
    #endregion

    #region Служебные методы

    protected void EnsureDirectoryExists(string userConfigPath)
    {
        string configFolder = Path.GetFullPath(Path.GetDirectoryName(userConfigPath));

        if ((configFolder != null) && !Directory.Exists(configFolder))
        {
            Directory.CreateDirectory(configFolder);
        }
    }

    protected string BuildStorageKey(SettingsContext settingsContext)
    {
        string groupName = (string)settingsContext["GroupName"];
        string settingsKey = (string)settingsContext["SettingsKey"];

        string result = groupName;

        if (!string.IsNullOrEmpty(settingsKey))
        {
            // Example: group "Settings" with key "Main" gives "Settings.Main". Dots are legal in
            // element names.
            result = string.Format(CultureInfo.InvariantCulture, "{0}.{1}", groupName, settingsKey);
        }

        // The key becomes an element name and an XPath step, so characters invalid in names are
        // escaped, e.g. "My Settings" becomes "My_x0020_Settings".
        return XmlConvert.EncodeLocalName(result);
    }

    protected XmlDocument LoadOrCreateDocument()
    {
        XmlDocument xmlDocument = null;
        string userConfigPath = this.GetConfigFilePath();

        if (!string.IsNullOrEmpty(userConfigPath) && File.Exists(userConfigPath))
        {
            try
            {
                xmlDocument = new XmlDocument();
                // With no resolver, external DTDs and entities referenced by the file are not
                // fetched.
                xmlDocument.XmlResolver = null;
                xmlDocument.Load(userConfigPath);
            }
            catch (Exception)
            {
                // An unreadable or malformed file is dropped without an error. The next save
                // replaces it with only the values written in that save.
                xmlDocument = null;
            }
        }

        if (xmlDocument == null)
        {
            xmlDocument = new XmlDocument();

            // создаём XML-объявление
            XmlDeclaration xmlDeclaration = xmlDocument.CreateXmlDeclaration("1.0", "utf-8", "yes");

            // добавляем XML-объявление перед корневым узлом
            xmlDocument.AppendChild(xmlDeclaration);
        }

        return xmlDocument;
    }

    protected SettingsPropertyValue ReadPropertyValue(XmlDocument xmlDocument, string sectionName, SettingsProperty property)
    {
        SettingsPropertyValue settingsPropertyValue = new SettingsPropertyValue(property);

        // Application-scoped settings and missing nodes get no SerializedValue and keep the
        // property's default.
        if (IsUserScoped(property) && (xmlDocument != null))
        {
            XmlElement rootNode = xmlDocument.DocumentElement;

            if (rootNode != null)
            {
                XmlNode valueNode = rootNode.SelectSingleNode(GetXmlNodePath(sectionName, settingsPropertyValue.Name));

                if (valueNode != null)
                {
                    // Xml-serialized values are handed over as markup; the others were written
                    // as escaped text and are read back as that text.
                    settingsPropertyValue.SerializedValue = property.SerializeAs == SettingsSerializeAs.Xml ? valueNode.InnerXml : valueNode.InnerText;
                }
            }
        }

        // A value just read is marked unchanged so that saving does not write it back.
        settingsPropertyValue.IsDirty = false;
        return settingsPropertyValue;
    }

    private string GetXmlNodePath(string groupName, string settingsKey)
    {
        // The path is relative to the configuration root element.
        return string.Format("userSettings/{0}/setting[@name=\"{1}\"]/value",
            groupName, settingsKey);
    }

    protected void WritePropertyValue(XmlDocument xmlDocument, string key, SettingsPropertyValue settingsPropertyValue)
    {
        XmlNode settingsGroupNode;

        // определяем корневой узел
        XmlElement rootNode = xmlDocument.DocumentElement;

        if (rootNode == null)
        {
            // A new document has only the declaration, so the root is appended after it.
            rootNode = xmlDocument.CreateElement("configuration");
            xmlDocument.AppendChild(rootNode);
        }

        // определяем узел раздела <userSettings>
        XmlNode userSettingsNode = rootNode.SelectSingleNode("userSettings");

        if (userSettingsNode == null)
        {
            userSettingsNode = xmlDocument.CreateElement("userSettings");
            rootNode.AppendChild(userSettingsNode);
        }

        // определяем группу настроек
        XmlNode settingsNode = userSettingsNode.SelectSingleNode(key);

        if (settingsNode == null)
        {
            settingsNode = xmlDocument.CreateElement(key);
            userSettingsNode.AppendChild(settingsNode);
        }

        // определяем узел свойства
        settingsGroupNode = settingsNode.SelectSingleNode(string.Format("setting[@name=\"{0}\"]", settingsPropertyValue.Name));

        if (settingsGroupNode == null)
        {
            settingsGroupNode = xmlDocument.CreateElement("setting");

            XmlAttribute xmlAttribute1 = xmlDocument.CreateAttribute("name");
            xmlAttribute1.Value = settingsPropertyValue.Name;
            settingsGroupNode.Attributes.Append(xmlAttribute1);

            XmlAttribute xmlAttribute2 = xmlDocument.CreateAttribute("serializeAs");
            // Created empty here and filled in below for both new and existing nodes.
            settingsGroupNode.Attributes.Append(xmlAttribute2);

            settingsNode.AppendChild(settingsGroupNode);
        }

        XmlAttribute typeAttribute = settingsGroupNode.Attributes.GetNamedItem("serializeAs") as XmlAttribute;

        if (typeAttribute == null)
        {
            typeAttribute = xmlDocument.CreateAttribute("serializeAs");
            settingsGroupNode.Attributes.Append(typeAttribute);
        }

        //	Для форматов ProviderSpecific и Xml сохраняется указанный в описании настройки,
        //		для остальных задаётся String.

        if (settingsPropertyValue.Property.SerializeAs == SettingsSerializeAs.ProviderSpecific)
        {
            typeAttribute.Value = settingsPropertyValue.Property.SerializeAs.ToString();
        }

        else if (settingsPropertyValue.Property.SerializeAs == SettingsSerializeAs.Xml)
        {
            typeAttribute.Value = settingsPropertyValue.Property.SerializeAs.ToString();
        }

        else
        {
            typeAttribute.Value = SettingsSerializeAs.String.ToString();
        }

        // Removes the previous value element so each setting holds exactly one value.
        settingsGroupNode.InnerText = string.Empty;

        // создаём узел свойства
        XmlElement valueNode = xmlDocument.CreateElement("value");
        // A serialized value that is not a string becomes an empty value.
        string stringToCreateNode = settingsPropertyValue.SerializedValue as string ?? string.Empty;

        //	Значения всех форматов, кроме Xml, кодируются как текст.

        if (settingsPropertyValue.Property.SerializeAs != SettingsSerializeAs.Xml)
            stringToCreateNode = this.GetInnerTextMode().Encode(stringToCreateNode);

        // сохраняем значение свойства
        valueNode.InnerXml = stringToCreateNode;

        // выполняем поиск XML-объявления          
        XmlNode declarationNode = null;
        // Only the first XML declaration found among the value's children is removed, because a
        // declaration may not appear inside an element in the saved file.
        foreach (XmlNode childNode in valueNode.ChildNodes)
        {
            if (childNode.NodeType == XmlNodeType.XmlDeclaration)
            {
                declarationNode = childNode;
                break;
            }
        }

        // удаляем XML-объявление (если таковое было найдено)
        if (declarationNode != null)
            valueNode.RemoveChild(declarationNode);

        // включаем новый узел в корневой
        settingsGroupNode.AppendChild(valueNode);
    }


    /// <summary>
    /// Получает заданный или построенный по умолчанию путь к файлу пользовательской конфигурации приложения.
    /// </summary>
    public string GetConfigFilePath()
    {
        //	Если путь к файлу конфигурации определён, возвращается полный путь,
        //		в противном случае формируется путь на основе системных свойств.

        if (!string.IsNullOrEmpty(GetCustomConfigPath()))
        {
            // A relative custom path is resolved against the current directory.
            return Path.GetFullPath(GetCustomConfigPath());
        }

        else
        {
            // если путь не определён, используем AppData
            string applicationDataFolderPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

            // Falls back to the local folder when the roaming folder is unavailable.
            if (string.IsNullOrEmpty(applicationDataFolderPath))
                applicationDataFolderPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);

            if (!string.IsNullOrEmpty(Application.CompanyName))
                applicationDataFolderPath = Path.Combine(applicationDataFolderPath, Application.CompanyName);
            // если CompanyName не существует, настройки сохраняются непосредственно в AppData

            if (string.IsNullOrEmpty(Application.ProductName))
                throw new Exception("Application Product Name is not defined");

            applicationDataFolderPath = Path.Combine(applicationDataFolderPath, Application.ProductName);

            return Path.Combine(applicationDataFolderPath, "user.config");
        }
    }
    #endregion
}
