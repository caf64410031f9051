// 004 reaches the engine under the facade names its files use (as 007 does): each points at 006's class.
global using GLM = ZenleRex.TaxEngine2021.TaxEngineManager;
global using PQM = ZenleRex.TaxEngine2021.TaxApplication;
global using XQM = ZenleRex.TaxEngine2021.TaxFormLanguage;
global using LZM = ZenleRex.TaxEngine2021.TaxEngineSeverity;
global using NZM = ZenleRex.TaxEngine2021.MSGID;
global using KQM = ZenleRex.TaxEngine2021.UserId;
global using GQM = ZenleRex.TaxEngine2021.ProductVersionType;
global using UQM = ZenleRex.TaxEngine2021.DbDriverInterface;
global using FE = ZenleRex.TaxEngine2021.TaxProcessor;
global using YZM = System.Collections.Specialized.StringCollection;
global using IG = ZenleRex.ITaxReturnsMgr;
global using GG = ZenleRex.IFormLinkDriver;
global using TG = ZenleRex.ITaxExplorer;
global using XG = ZenleRex.ListSelectionType;
global using TZ = App.Setup.DownloadManagerBase;
global using ME = ZenleRex.TaxEngine2021.TaxFormProcessor;
global using JZ = App.Setup.SetupManifest;
