// 007 reaches the engine (TaxEngineManager, TaxApplication, TaxFormLanguage) by its own names.
global using ZenleRex.TaxEngine2021;
