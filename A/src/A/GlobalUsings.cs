// 004 reaches the engine by its own names, as 007 does.
global using ZenleRex.TaxEngine2021;
global using Edition = ZenleRex.TaxEngine2021.Edition;
global using ITaxReturnsMgr = ZenleRex.ITaxReturnsMgr;
global using IFormLinkDriver = ZenleRex.IFormLinkDriver;
global using ITaxExplorer = ZenleRex.ITaxExplorer;
global using ListSelectionType = ZenleRex.ListSelectionType;
global using TZ = App.Setup.DownloadManagerBase;
global using JZ = App.Setup.SetupManifest;
global using GZ = App.Setup.FileEntry;
global using YG = ZenleRex.TaxReturnsMgr;
global using UX = ZenleRex.UX;
global using OG = A.OutputForm;
global using TF = A.FEarnedIncome;
// GX.ReturnsAndFormLinks RQ's 13 views (one per province, in UL's order) are 002's DocumentExportBase views.
global using HZ = App.Setup.ClientInstallStep;
global using QZ = App.Setup.MinimalSetupStep;
global using LZ = App.Setup.BasicSetupStep;
global using OZ = App.Setup.LiteSetupStep;
global using EZ = App.Setup.FullSetupStep;
global using PZ = App.Setup.ExtendedSetupStep;
global using YZ = App.Setup.ComplexSetupStep;
global using SZ = App.Setup.ServerInstallStep;
global using IZ = App.Setup.StandardProvider;
global using CZ = App.Setup.ExtendedProvider;
global using KK = App.Setup.CoreDownloads;
global using MK = App.Setup.ReportDownloads;
global using AK = App.Setup.ProfileSettings;
// The couple optimizer's pension panel's callback.
global using BG = ZenleRex.IPensionOptimizerManager;
