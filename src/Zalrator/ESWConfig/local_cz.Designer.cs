namespace Zalrator.ESWConfig {
    using System;
    
    
    /// <summary>
    ///   Příklad třídy silně typizovaného prostředku, která vyhledává lokalizované 
    ///   řetězce atd.
    /// </summary>
    // Tato třída byla automaticky vygenerována třídou StronglyTypedResourceBuilder
    // pomocí nástroje například ResGen nebo Visual Studio.
    // Chcete-li přidat nebo odebrat člena, upravte soubor .ResX a potom znovu spusťte ResGen
    // se zadaným parametrem /str nebo znovu sestavte svůj projekt VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class local_cz {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal local_cz() {
        }
        
        /// <summary>
        ///   Vrací instanci ResourceManager, která je ve výchozím nastavení použita.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Zalrator.ESWConfig.local-cz", typeof(local_cz).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Přepíše vlastnost aktuální značky CurrentUICulture aktuálního vlákna pro všechna
        ///   vyhledání prostředků pomocí této silně typizované třídy prostředků.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Akce.
        /// </summary>
        public static string Action {
            get {
                return ResourceManager.GetString("Action", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Přidat.
        /// </summary>
        public static string AddVlanBtn {
            get {
                return ResourceManager.GetString("AddVlanBtn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Author.
        /// </summary>
        public static string Author {
            get {
                return ResourceManager.GetString("Author", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Model zařízení byl z {0} na {1} změněn. V důsledku toho mohou vzniknout některé nové konfigurační chyby. Opravdu si přejete vyzkoušet nový model?.
        /// </summary>
        public static string ChangeDeviceModelConfirmationAsk {
            get {
                return ResourceManager.GetString("ChangeDeviceModelConfirmationAsk", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Metadata aktuální konfigurace.
        /// </summary>
        public static string ConfigurationMetadataLbl {
            get {
                return ResourceManager.GetString("ConfigurationMetadataLbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Zvolte konfigurační soubor.
        /// </summary>
        public static string ConfigurationToLoad {
            get {
                return ResourceManager.GetString("ConfigurationToLoad", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Konfigurace zařízení.
        /// </summary>
        public static string ConfigureDeviceCnt {
            get {
                return ResourceManager.GetString("ConfigureDeviceCnt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Potvrzení.
        /// </summary>
        public static string Confirmation {
            get {
                return ResourceManager.GetString("Confirmation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Přímé propojení:.
        /// </summary>
        public static string ConnectDeviceDirectlyLbl {
            get {
                return ResourceManager.GetString("ConnectDeviceDirectlyLbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Def. VLAN.
        /// </summary>
        public static string DefaultVlan {
            get {
                return ResourceManager.GetString("DefaultVlan", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Výchozí VLAN.
        /// </summary>
        public static string DefVlan {
            get {
                return ResourceManager.GetString("DefVlan", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Smazat.
        /// </summary>
        public static string Delete {
            get {
                return ResourceManager.GetString("Delete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Smazat.
        /// </summary>
        public static string DelVlanBtn {
            get {
                return ResourceManager.GetString("DelVlanBtn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Zjištěné zařízení.
        /// </summary>
        public static string DetectedDevice {
            get {
                return ResourceManager.GetString("DetectedDevice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Zařízení:.
        /// </summary>
        public static string DeviceLbl {
            get {
                return ResourceManager.GetString("DeviceLbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Detekovaná verze zařízení není kompatibilní s touto anebo starší verzí nástroje. Zařízení si vyžádá vyšší verzi nástroje!.
        /// </summary>
        public static string DeviceNotCompatibleWithThisVersionOfThisProgram {
            get {
                return ResourceManager.GetString("DeviceNotCompatibleWithThisVersionOfThisProgram", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Typ:.
        /// </summary>
        public static string DeviceType {
            get {
                return ResourceManager.GetString("DeviceType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Aktivovat VLAN.
        /// </summary>
        public static string EnableVlan {
            get {
                return ResourceManager.GetString("EnableVlan", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Defaultní VLAN nemůže být smazán.
        /// </summary>
        public static string ErrCannotDeleteDefaultVlan {
            get {
                return ResourceManager.GetString("ErrCannotDeleteDefaultVlan", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Není vybrána žádná VLAN ke smazání.
        /// </summary>
        public static string ErrNoVlanSelected {
            get {
                return ResourceManager.GetString("ErrNoVlanSelected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Chyba.
        /// </summary>
        public static string Error {
            get {
                return ResourceManager.GetString("Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Chyby.
        /// </summary>
        public static string Errors {
            get {
                return ResourceManager.GetString("Errors", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný VLANy nesmí mít stejný tag..
        /// </summary>
        public static string ErrVlansShareTag {
            get {
                return ResourceManager.GetString("ErrVlansShareTag", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Neoznačený port nemůže být přiřazen více VLANám.
        /// </summary>
        public static string ErrVlansUntaggedPortHasMultipleVlans {
            get {
                return ResourceManager.GetString("ErrVlansUntaggedPortHasMultipleVlans", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Fatální chyba.
        /// </summary>
        public static string FatalError {
            get {
                return ResourceManager.GetString("FatalError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Potvrdit.
        /// </summary>
        public static string FinishBtn {
            get {
                return ResourceManager.GetString("FinishBtn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Obecné.
        /// </summary>
        public static string General {
            get {
                return ResourceManager.GetString("General", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Obecné.
        /// </summary>
        public static string GeneralTab {
            get {
                return ResourceManager.GetString("GeneralTab", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Poslední změna.
        /// </summary>
        public static string LastChange {
            get {
                return ResourceManager.GetString("LastChange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Načítač konfigurační XML souboru pro ERT-4211.
        /// </summary>
        public static string LoaderTitleWin {
            get {
                return ResourceManager.GetString("LoaderTitleWin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Nahrávám konfiguraci.
        /// </summary>
        public static string Loading {
            get {
                return ResourceManager.GetString("Loading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Načítání dokončeno.
        /// </summary>
        public static string LoadingFinishedSuccessfully {
            get {
                return ResourceManager.GetString("LoadingFinishedSuccessfully", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Zvolte konfigurační soubor.
        /// </summary>
        public static string LoadXmlConfFile {
            get {
                return ResourceManager.GetString("LoadXmlConfFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Načtení konfigurace vymaže aktuální konfiguraci. Přejete si to udělat?.
        /// </summary>
        public static string LoadXmlConfirmationAsk {
            get {
                return ResourceManager.GetString("LoadXmlConfirmationAsk", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Vaše konfigurace není validní a nemůže být uložena do zařízení..
        /// </summary>
        public static string LogicConfNotValid {
            get {
                return ResourceManager.GetString("LogicConfNotValid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Vaše konfigurace je validní ale obsahuje několik upozornění. Upozornění se obvykle netýká neočekávaného chování zařízení, které následkem můžete přijít o vzdálený přístup. Nicméně doporučujeme si všechna upozornění přečíst a ujistit se že konfigurace odpovídá vašim požadavkům.
        ///
        ///Seznam upozornění následuje.
        ///
        ///{0}.
        /// </summary>
        public static string LogicConfValidWarnings {
            get {
                return ResourceManager.GetString("LogicConfValidWarnings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Členské porty:.
        /// </summary>
        public static string MemberPortsLbl {
            get {
                return ResourceManager.GetString("MemberPortsLbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Model:.
        /// </summary>
        public static string ModelLbl {
            get {
                return ResourceManager.GetString("ModelLbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Nástroj neumí nyní zjišťovat zda je vybraný síťový adaptér připojen přímo k zařízení. Prosím najděte jej manuálně v seznamu a ujistěte se že je.
        /// </summary>
        public static string MustSelectNicConnectedToDevice {
            get {
                return ResourceManager.GetString("MustSelectNicConnectedToDevice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Další.
        /// </summary>
        public static string NextBtn {
            get {
                return ResourceManager.GetString("NextBtn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný (Bez jména).
        /// </summary>
        public static string NoName {
            get {
                return ResourceManager.GetString("NoName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Nastavení portů:.
        /// </summary>
        public static string PortSettingsLbl {
            get {
                return ResourceManager.GetString("PortSettingsLbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Předchozí.
        /// </summary>
        public static string PrevBtn {
            get {
                return ResourceManager.GetString("PrevBtn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Opravdu smazat vybranou VLAN?.
        /// </summary>
        public static string ReallyRemoveVlanAsk {
            get {
                return ResourceManager.GetString("ReallyRemoveVlanAsk", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Potvrzení smazání VLAN.
        /// </summary>
        public static string ReallyRemoveVlanCaption {
            get {
                return ResourceManager.GetString("ReallyRemoveVlanCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Opravdu si přejete uložit tuto konfiguraci?.
        /// </summary>
        public static string ReallyWriteThisConfToThisDevice {
            get {
                return ResourceManager.GetString("ReallyWriteThisConfToThisDevice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Vyjměte konfigurační soubor.
        /// </summary>
        public static string SaveXmlConfFile {
            get {
                return ResourceManager.GetString("SaveXmlConfFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Vyberte síťový adaptér.
        /// </summary>
        public static string SelectNIC {
            get {
                return ResourceManager.GetString("SelectNIC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Sériové číslo:.
        /// </summary>
        public static string SerialNumber {
            get {
                return ResourceManager.GetString("SerialNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Tagované porty:.
        /// </summary>
        public static string TaggedPortsLbl {
            get {
                return ResourceManager.GetString("TaggedPortsLbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Chyba při zjišťování síťového adaptéru z rozhraní operačního systému.
        /// </summary>
        public static string TroubleAcquiringNIC {
            get {
                return ResourceManager.GetString("TroubleAcquiringNIC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Nastal problém při komunikaci s nalezeným zařízením. Zkuste to znovu.
        /// </summary>
        public static string TroubleCommWithDevice {
            get {
                return ResourceManager.GetString("TroubleCommWithDevice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Typ.
        /// </summary>
        public static string TypeLbl {
            get {
                return ResourceManager.GetString("TypeLbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Nepodařilo se načíst konfiguraci. Soubor není validní XML nebo neobsahuje konfiguraci.
        /// </summary>
        public static string UnableToLoadConfiguration {
            get {
                return ResourceManager.GetString("UnableToLoadConfiguration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Author:.
        /// </summary>
        public static string UserConfigAuthor {
            get {
                return ResourceManager.GetString("UserConfigAuthor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Poslední modifikace:.
        /// </summary>
        public static string UserConfigLastModified {
            get {
                return ResourceManager.GetString("UserConfigLastModified", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Kompatibilní se softwarem:.
        /// </summary>
        public static string UserConfigVersion {
            get {
                return ResourceManager.GetString("UserConfigVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Obsahuje konfigurace u zařízení restrikci na verzi nástroje pro správu?.
        /// </summary>
        public static string UserVersionConstraintsTt {
            get {
                return ResourceManager.GetString("UserVersionConstraintsTt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Validace.
        /// </summary>
        public static string Validation {
            get {
                return ResourceManager.GetString("Validation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Verze:.
        /// </summary>
        public static string Version {
            get {
                return ResourceManager.GetString("Version", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Definice VLAN.
        /// </summary>
        public static string VlanDefinitionLbl {
            get {
                return ResourceManager.GetString("VlanDefinitionLbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Jméno:.
        /// </summary>
        public static string VlanNameLbl {
            get {
                return ResourceManager.GetString("VlanNameLbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný VLANy.
        /// </summary>
        public static string VlanTab {
            get {
                return ResourceManager.GetString("VlanTab", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný S konfigurací povolit VLAN.
        /// </summary>
        public static string VlanTabForConfigAllowVlan {
            get {
                return ResourceManager.GetString("VlanTabForConfigAllowVlan", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Tag VLAN:.
        /// </summary>
        public static string VlanTagLbl {
            get {
                return ResourceManager.GetString("VlanTagLbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Rozsah tagů VLAN.
        /// </summary>
        public static string VlanTagRngLbl {
            get {
                return ResourceManager.GetString("VlanTagRngLbl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Varování.
        /// </summary>
        public static string Warning {
            get {
                return ResourceManager.GetString("Warning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Varování.
        /// </summary>
        public static string Warnings {
            get {
                return ResourceManager.GetString("Warnings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Monitoring se zatím nenastavuje tímto programem.
        /// </summary>
        public static string WrnMonitoringNotImplemented {
            get {
                return ResourceManager.GetString("WrnMonitoringNotImplemented", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný QoS se zatím nenastavuje tímto programem.
        /// </summary>
        public static string WrnQosNotImplemented {
            get {
                return ResourceManager.GetString("WrnQosNotImplemented", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Bondování se zatím nenastavuje tímto programem.
        /// </summary>
        public static string WrnTrunkingNotImplemented {
            get {
                return ResourceManager.GetString("WrnTrunkingNotImplemented", resourceCulture);
            }
        }
    }
}
