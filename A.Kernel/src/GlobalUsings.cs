// 007 reaches the engine under the facade names its files use: GLM is TaxEngineManager, PQM is TaxApplication, XQM is TaxFormLanguage.
global using GLM = ZenleRex.TaxEngine2021.TaxEngineManager;
global using PQM = ZenleRex.TaxEngine2021.TaxApplication;
global using XQM = ZenleRex.TaxEngine2021.TaxFormLanguage;
