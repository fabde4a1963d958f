/*
 * Lets the user sort and mark the families of one category in a family library, write the
 * calculated marks into each family file, and then refresh the library entries.
 * RenumberLibraryElements is the only public entry point and runs three dialogs in turn: category
 * choice, target parameter choice, then the sort-and-mark configuration dialog. Once the
 * configuration is accepted, the injected renumberer calculates a mark for each family type.
 * WriteCalculatedMarks then opens each affected .rfa file once and hands its types to
 * SetMarkValue. UpdateFamiliesInLibrary re-reads the families that changed, and ShowReport tells
 * the user the outcome. All stages share one progress dialog service, and each stage shows it and
 * hides it again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using Autodesk.Revit.DB;

using Prism.Events;

using BrinoLor.SmartBrowser.DAL;
using BrinoLor.SmartBrowser.DAL.FamilyManagers;
using BrinoLor.SmartBrowser.DAL.ExtensionMethods;
using BrinoLor.SmartBrowser.Models.FamilyLibrary;
using BrinoLor.SmartBrowser.Models.Services.FilterByProviders;
using BrinoLor.ElementExtentions;
using BrinoLor.ElementUtils;
using BrinoLor.SmartBrowser.DAL.LibraryReaders.LibraryControllers;
using BrinoLor.CommonControls.UI.GetValueViews;
using BrinoLor.SmartBrowser.BusinessLogic.FamiliesRenumbering.SortMarkConfiguration.Services;
using BrinoLor.SmartBrowser.BusinessLogic.FamiliesRenumbering.SortMarkConfiguration.ViewModels;
using BrinoLor.SmartBrowser.BusinessLogic.FamiliesRenumbering.SortMarkConfiguration.Views;
using BrinoLor.CommonControls.UI.RepositoriesUI.RepositoryManager.ViewModels;

using BrinoLor.Repository.Repositories.Interfaces;
using BrinoLor.Common.Excecutors.Interfaces;
using BrinoLor.Common.Model;
using BrinoLor.CommonControls.UI.DialogService;
using BrinoLor.Common.DTO;
using BrinoLor.CommonControls.UI.Progress;
using BrinoLor.SmartBrowser.DAL.Services;
using BrinoLor.SmartBrowser.Mui;
using BrinoLor.SmartBrowser.UI.ViewModels.Events;
using BrinoLor.Utilities;

namespace BrinoLor.SmartBrowser.BusinessLogic.FamiliesRenumbering
{
    /// <summary>
    /// Implements the asynchronous library numbering contract by asking the user for every choice
    /// through modal dialogs, so it must be driven from the UI thread that owns those dialogs.
    /// </summary>
    public class SortMarkFamiliesNumberer : ILibraryElementsNumbererAsync
    {
        /// <summary>
        /// Shared aggregator, used here only to publish the library reload event after marks were
        /// written; the configuration dialog gets its own separate aggregator.
        /// </summary>
        private IEventAggregator _eventAggregator;
        /// <summary>
        /// Document container passed on to the renumberer, the family file provider, the type
        /// filter provider and the configuration view model, so all of them work against the same
        /// host.
        /// </summary>
        private DocumentContainer _docH;
        private readonly IExecutor<Action> _taskExecutor;
        private readonly IMessageDialogService _messageDialogService;
        private readonly IProgressReportService _progressDialogService;
        private readonly ILibraryCategoriesProvider _libraryCategoriesProvider;
        private readonly ILibraryParametersProvider _libraryParametersProvider;
        /// <summary>
        /// Calculates marks from a configuration but does not touch files; writing the results to
        /// disk is done in this class.
        /// </summary>
        private readonly LibraryFamiliesRenumberer _elementRenumberer;

        /// <summary>
        /// Opens .rfa files by path and returns the document together with an error message and any
        /// type catalog information.
        /// </summary>
        private readonly FamilyRfaDocumentProvider _familyRfaDocumentProvider;
        /// <summary>
        /// Only the host, the aggregator, the executor and the two dialog services come from
        /// outside. The category and parameter providers, the renumberer and the file provider are
        /// built here, and the last two share the same container and dialog services.
        /// </summary>
        public SortMarkFamiliesNumberer(DocumentContainer docH,
            IEventAggregator eventAggregator,
            IExecutor<Action> taskExecutor,
            IMessageDialogService messageDialogService,
            IProgressReportService progressDialogService)
        {
            _docH = docH;
            _eventAggregator = eventAggregator;
            _taskExecutor = taskExecutor;
            _messageDialogService = messageDialogService;
            _progressDialogService = progressDialogService;
            _libraryCategoriesProvider = new LibraryCategoriesProvider();
            _libraryParametersProvider = new LibraryParametersProvider();
            _elementRenumberer = new LibraryFamiliesRenumberer(_docH,
                                                                _messageDialogService,
                                                                _progressDialogService);
            _familyRfaDocumentProvider = new FamilyRfaDocumentProvider(_docH);
        }
        /// <summary>
        /// Returns false when the user cancels any dialog, when the library has no categories,
        /// elements or parameters, or when an exception is reported. The value is true only if the
        /// executor action below has already set it by the time the return statement runs.
        /// </summary>
        public async Task<bool> RenumberLibraryElements(IRepository<Families> libRepository, Families lib)
        {
            bool result = false;

            try
            {
                var libCategories = await _libraryCategoriesProvider.CollectCategories(lib);
                // An empty or missing category list ends the method quietly with false, and no
                // dialog is shown.
                if (!libCategories.IsNullOrEmpty())
                {
                    // Each category is listed by its name, with its numeric id as the display key
                    // and the category object itself as the value returned on selection.
                    var selectedCategoryGetValueViewer = new SelectItemWithListViewShower<CategoryNameAndId>(
                         new SelectItemViewModel<CategoryNameAndId>(
                             libCategories.Select(x => new DisplayModel<CategoryNameAndId>(x.Id.ToString(), x.Name, x)).ToList()),
                         Mui.SmartBrowserMui.GetString("globalCaptionSelectCategory", "Select Category"));
                    var selectedCategory = selectedCategoryGetValueViewer.Show();
                    // A null selection means the user closed the category dialog, which counts as
                    // a cancel.
                    if (selectedCategory != null)
                    {
                        // The id is cast to BuiltInCategory, and the enum member name becomes the
                        // configuration key, for example OST_Doors. An id that is not a defined
                        // member would yield its number as text instead.
                        var bic = (BuiltInCategory)selectedCategory.Id;
                        var categoryConfigs = await SortMarkConfiguration.SBSortMarkConfiguration.GetAllConfigurations(bic.ToString());
                        // Only families whose CategoryID equals the chosen id are numbered. The
                        // same list is later given to the renumberer, so the marks and the
                        // families stay aligned.
                        List<oFamily> elements = lib.Family.FindAll(x => x.CategoryID == selectedCategory.Id);
                        if (!elements.IsNullOrEmptyIList())
                        {
                            var allParams = await _libraryParametersProvider.CollectLibraryParameters(elements);
                            if (!allParams.IsNullOrEmpty())
                            {
                                var availableParams = new List<DisplayModel<ParameterData>>(allParams.Select(x => new DisplayModel<ParameterData>(x.ParameterGUID, x.NameSource, x)));
                                // The mark can only go to a type-level text parameter that is
                                // writable and not driven by a formula. Family parameters,
                                // non-string storage, read-only parameters and formula-based
                                // parameters are excluded.
                                var availableParam = availableParams.FindAll(p => !p.Value.IsFamilyParameter
                                                                                && p.Value.BuiltInStorageType == StorageType.String
                                                                                && !p.Value.isReadOnly
                                                                                && string.IsNullOrWhiteSpace(p.Value.Formula));
                                ParameterData byConfigParam = null;
                                // The synthetic by-configuration entry is offered first, but only
                                // when at least one saved configuration for this category names
                                // its own mark parameter.
                                if (categoryConfigs.Any(c => c.MarkParameter != null))
                                {
                                    byConfigParam = AdditionalCalculatedParameterDataUtils.ConstructByConfigurationParameterData();
                                    availableParam.Insert(0, new DisplayModel<ParameterData>(byConfigParam.ParameterGUID, byConfigParam.NameSource, byConfigParam));
                                }
                                ISimpleListSelectionProvider<ParameterData> markParameterSelectionProvider = new SortMarkWriteToParameterProvider(availableParam);
                                var parameterData = markParameterSelectionProvider.Provide();
                                // A null result means the user cancelled the parameter choice.
                                if (parameterData != null)
                                {
                                    if (byConfigParam != null)
                                    {
                                        // After the choice is made, the synthetic entry is removed
                                        // from the provider's items, so the provider handed to the
                                        // main dialog below no longer lists it.
                                        markParameterSelectionProvider.AvailableItems.RemoveAll(x => x.Value.Equals(byConfigParam));
                                    }
                                    // Every collected parameter, with no filtering, becomes a
                                    // candidate sort part, each wrapped with its GUID as key and
                                    // its source name as label.
                                    var sortingPrameters = new List<DisplayModel<NumberingPart<ParameterData>>>(allParams.Select(x => new DisplayModel<NumberingPart<ParameterData>>(x.ParameterGUID, x.NameSource, new NumberingPart<ParameterData>(x))));
                                    var byNamePart = AdditionalCalculatedParameterDataUtils.ConstructSortMarkNumberParameterData();
                                    // The calculated sort-mark number part is placed first and
                                    // built with the extra flag set, unlike the plain parameter
                                    // parts above.
                                    sortingPrameters.Insert(0, new DisplayModel<NumberingPart<ParameterData>>(byNamePart.ParameterGUID, byNamePart.NameSource, new NumberingPart<ParameterData>(byNamePart, true)));
                                    // A new aggregator scopes the configuration dialog's events to
                                    // this session; nothing published on it reaches subscribers of
                                    // the shared aggregator in the field.
                                    IEventAggregator eventAggregator = new EventAggregator();
                                    // Saved configurations are loaded under the same category key
                                    // that was used for GetAllConfigurations above, with the
                                    // chosen parameter passed in.
                                    RepositoryManager<SortMarkConfiguration.SBSortMarkConfiguration> repoManager = SortMarkConfiguration.SBSortMarkConfiguration.ConstructRepositoryManager(bic.ToString(), eventAggregator, parameterData);
                                    
                                    var sortAndMarkView = new SortMarkMainView(true);
                                    sortAndMarkView.Title = SmartBrowserMui.GetString("labelSortAndMarkElements", "Sort and Mark Elements");

                                    // The type filters are built from all collected parameters.
                                    // The same object goes both to the dialog and to the
                                    // renumberer, so the filters picked in the dialog also apply
                                    // to the calculation.
                                    var availableTypeFiltersProvider = new AvailableTypeFiltersByParameterDataProvider(_docH).Provide(allParams);
                                    var sortAndMarkVm = new SortMarkMainViewModel(_docH,
                                                                                    repoManager,
                                                                                    eventAggregator,
                                                                                    selectedCategory,
                                                                                    parameterData,
                                                                                    availableParams,
                                                                                    sortingPrameters,
                                                                                    markParameterSelectionProvider,
                                                                                    availableTypeFiltersProvider);
                                    sortAndMarkView.DataContext = sortAndMarkVm;
                                    // The view model closes the window through this event instead
                                    // of holding a reference to the view.
                                    sortAndMarkVm.Close += sortAndMarkView.CloseView;

                                    // ShowDialog returns a nullable bool, and only an explicit
                                    // true continues. Both false and null are treated as a cancel.
                                    if (sortAndMarkView.ShowDialog() == true)
                                    {
                                        SortMarkConfiguration.SBSortMarkConfiguration markingConfig = sortAndMarkVm.CurrentConfig;
                                        if (markingConfig != null)
                                        {
                                            // The marks are calculated here in memory; the family
                                            // files are not opened until WriteCalculatedMarks
                                            // runs.
                                            var calculateMarksResult = _elementRenumberer.RenumberElements(markingConfig: markingConfig,
                                                                                                            elements: elements,
                                                                                                            typeFilters: availableTypeFiltersProvider);
                                            // With a null calculation result the ?. yields null, !
                                            // keeps it null, and null == true is false, so the
                                            // write step is skipped. It is also skipped when the
                                            // marked item list is empty.
                                            if (!calculateMarksResult?.MarkedItems.IsNullOrEmptyIList() == true)
                                            {
                                                // Writing, the library update and the report all run
                                                // inside the executor action in this order. The
                                                // report is shown after the progress dialog is
                                                // hidden.
                                                _taskExecutor.Execute(() =>
                                                {
                                                    // The parameter written is the one stored in the
                                                    // configuration the dialog returned, not necessarily
                                                    // the one chosen in the earlier parameter dialog.
                                                    var resultWriteToModel = WriteCalculatedMarks(markingConfig.MarkParameter, calculateMarksResult);
                                                    result = resultWriteToModel.AnyValid();
                                                    if (result)
                                                    {
                                                        // Only families with at least one type that was
                                                        // written successfully are re-read into the library;
                                                        // families where every type failed keep their old
                                                        // entries.
                                                        UpdateFamiliesInLibrary(libRepository,lib, resultWriteToModel.RenumberedFamilies.FindAll(x=>x.RenumberedTypes.Any(t=>t.Success)));
                                                        _eventAggregator.GetEvent<ReloadCurrentLibraryChangedEvent>().Publish();
                                                    }
                                                    _progressDialogService.Hide();
                                                    ShowReport(selectedCategory.Name, markingConfig.MarkParameter, resultWriteToModel);
                                                });
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception text is shown under the same caption as the main dialog, and
                // result keeps the value it had when the exception was thrown.
                _messageDialogService.ShowOkDialog(SmartBrowserMui.GetString("labelSortAndMarkElements", "Sort and Mark Elements"), ex.Message);
            }
            // The progress dialog is hidden on every path, including when an exception was
            // reported above.
            _progressDialogService.Hide();
            return result;
        }


        /// <summary>
        /// Opens each affected family file once, writes the marks of its types inside one
        /// transaction, saves and closes it. It returns one FamilyNumberingResult per file reached.
        /// A cancel returns the partial result without hiding the dialog, which the caller hides
        /// afterwards.
        /// </summary>
        private NumberingResult WriteCalculatedMarks(ParameterData markParameter, ElementRenumbererResult<ElementAndCalculatedNumber<oType>> calculatedMarksResult)
        {
            var result = new NumberingResult();
            try
            {
                // Grouping by file path means that, for example, three calculated types of one
                // door family share one key, so that file is opened, written and saved only once.
                var markedFamilies = calculatedMarksResult.MarkedItems.GroupBy(x => x.Element.Family.Path);
                int counter = 0;
                int max = markedFamilies.Count();
                _progressDialogService.Show(SmartBrowserMui.GetString("labelNumberingElements", "Numbering Elements"));
                _progressDialogService.ProgressInit(max);
                _progressDialogService.ShowCancelButton();
                foreach (var markedFamily in markedFamilies)
                {
                    // The family is taken from the first item of the group; the null-conditional
                    // operators leave it null rather than throw when that item or its element is
                    // missing.
                    var renumberingResult = new FamilyNumberingResult() { Family = markedFamily.FirstOrDefault()?.Element?.Family };

                    // The cancel check runs before any file is opened, so a family that was
                    // already started is always finished before the user's cancel takes effect.
                    if (_progressDialogService.WasTerminatedByUser())
                    {
                        return result;
                    }
                    var path = markedFamily.Key;
                    // The comment shows the position and the path, for example "2/5
                    // C:\Lib\Door.rfa", where the counter is incremented before it is shown.
                    _progressDialogService.SetComment($"{++counter}/{max} {path}");
                    // The && short-circuit means the read-only attribute is only changed for a
                    // file that exists. If either check fails, the family is reported with the
                    // not-found message.
                    if (InputOutputUtilities.FileExists(path) && InputOutputUtilities.RemoveReadOnlyAtribute(path))
                    {
                        Transaction t = null;
                        Autodesk.Revit.DB.Document familyDocument = null;
                        try
                        {
                            var familyDocumentResult = _familyRfaDocumentProvider.Open(path);
                            // An open error is recorded on the family, and the result is set to
                            // null so the write block below is skipped for this file.
                            if (!string.IsNullOrWhiteSpace(familyDocumentResult.ErrorMessage))
                            {
                                renumberingResult.RenumberingMessage = familyDocumentResult.ErrorMessage;
                                familyDocumentResult = null;
                            }
                            if (familyDocumentResult != null)
                            {
                                familyDocument = familyDocumentResult.Doc;
                                t = new Transaction(familyDocument);
                                // The transaction is named after the current component's display
                                // name; SetMarkValue runs its SubTransaction inside this outer
                                // one.
                                t.Start(CurrentComponent.Component.DisplayName);
                                renumberingResult.RenumberedTypes = SetMarkValue(familyDocument: familyDocument,
                                                                                    markParameter: markParameter,
                                                                                    typesWithResult: markedFamily.ToList());
                                // The document is saved only if at least one type was written.
                                // Otherwise every change is rolled back and the file is closed
                                // unchanged.
                                if (renumberingResult.RenumberedTypes.Any(x => x.Success))
                                {
                                    // The transaction is committed only if it is still in the
                                    // Started state, so a transaction that was already ended is
                                    // not committed twice.
                                    if (t.GetStatus() == TransactionStatus.Started)
                                    {
                                        t.Commit();
                                    }
                                    try
                                    {
                                        bool typeCatalogRearranged = false;
                                        if (familyDocumentResult.TypeCatalogInfo != null)
                                        {
                                            // The outer transaction was committed just above and
                                            // the document is still open, so the catalog is
                                            // rearranged in a new one before the family is saved;
                                            // any exception from here on is swallowed by the
                                            // surrounding empty catch.
                                            t.Start(CurrentComponent.Component.DisplayName);
                                            //only if writing to Type Catalog was made successfull, rearrange the type Catalog
                                            var catalogForFamily = BrinoLor.ElementUtils.TypeCatalogUtilities.TypeCatalogInfo.GenerateTypeCatalog(familyDocument, null);
                                            // The && chain stops at the first false. Export runs
                                            // only after the catalog types were added and the
                                            // other types removed, and any false result rolls the
                                            // second transaction back.
                                            if (catalogForFamily != null && catalogForFamily.AddTypeCatalogTypeAndRemoveAllOtherTypes() && catalogForFamily.Export())
                                            {
                                                typeCatalogRearranged = true;
                                                t.Commit();

                                            }
                                            else
                                                t.RollBack();
                                        }
                                        // When the family has no type catalog, or rearranging it
                                        // failed, the sibling .txt next to the .rfa is renamed
                                        // with a timestamp so a stale type list is no longer
                                        // picked up beside the renumbered family. Only the
                                        // file's extension is changed, not a folder's name.
                                        if (familyDocumentResult.TypeCatalogInfo == null || (familyDocumentResult.TypeCatalogInfo != null && !typeCatalogRearranged))
                                        {
                                            if (InputOutputUtilities.FileExists(System.IO.Path.ChangeExtension(path, ".txt")))
                                            {
                                                // The sidecar file is renamed in the same folder by
                                                // inserting a timestamp before its extension, for
                                                // example Door.txt becomes Door.<timestamp>.txt.
                                                InputOutputUtilities.MoveFile(System.IO.Path.ChangeExtension(path, ".txt"), System.IO.Path.ChangeExtension(path, "." + Revit.SmartBrowser.CgTraderWeb.Functions.GetTimestampWithHoursAndMinutes(DateTime.Now, true) + ".txt"));
                                            }
                                        }
                                    }
                                    catch
                                    {
                                    }
                                    // Save writes the committed changes, and Close(false) then
                                    // closes the file without saving it a second time.
                                    familyDocument.Save();
                                    familyDocument.Close(false);
                                }
                                else
                                {
                                    // Nothing was written, so an open transaction is rolled back
                                    // and the file is closed without saving, which leaves it
                                    // unchanged on disk.
                                    if (t.GetStatus() == TransactionStatus.Started)
                                    {
                                        t.RollBack();
                                    }
                                    familyDocument.Close(false);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // Cleanup only runs when a document was opened. The rollback and the
                            // close are each wrapped separately, so a failure in one does not stop
                            // the other or replace the recorded message.
                            if (familyDocument != null)
                            {
                                try
                                {
                                    if (t != null && t.GetStatus() == TransactionStatus.Started)
                                    {
                                        t.RollBack();
                                    }
                                }
                                catch { }
                                try
                                {
                                    familyDocument.Close(false);
                                }
                                catch { }
                            }
                            renumberingResult.RenumberingMessage = ex.Message;
                        }
                    }
                    else
                    {
                        renumberingResult.RenumberingMessage = string.Format(SmartBrowserMui.GetString("messageNotFoundFile"), path);
                    }
                    // Every family that is reached gets an entry and one progress step, whether it
                    // succeeded, failed or was missing, so the report count matches the number of
                    // groups.
                    result.RenumberedFamilies.Add(renumberingResult);
                    _progressDialogService.ProgressNext();
                }
            }
            catch (Exception)
            {

            }
            // Any exception outside the per-family handling ends the loop silently, and the
            // families gathered so far are still returned.
            _progressDialogService.Hide();
            return result;
        }

        /// <summary>
        /// Writes the calculated marks into one open family document and returns one
        /// TypeNumberingResult per reported type. It needs the caller's Transaction to be open,
        /// because a Revit SubTransaction can only start inside one. A family with no types gets a
        /// new type named after the family, and the marks go there.
        /// </summary>
        private List<TypeNumberingResult> SetMarkValue(Autodesk.Revit.DB.Document familyDocument, ParameterData markParameter, List<ElementAndCalculatedNumber<oType>> typesWithResult)
        {
            var typesResult = new List<TypeNumberingResult>();
            // The family name falls back from the document title, for example Door.rfa becomes
            // Door. Replace is case-sensitive, so a title ending in .RFA keeps its extension.
            var familyName = familyDocument.Title.Replace(".rfa", string.Empty);
            var subTransaction = new SubTransaction(familyDocument);
            try
            {
                subTransaction.Start();
                var familyManager = familyDocument.FamilyManager;
                FamilyTypeSet familyTypes = familyManager.Types;
                if (familyTypes.Size > 0)
                {
                    FamilyType existintCurrent = null;
                    try
                    {
                        // The current type is read before the loop so it can be restored
                        // afterwards. A failure to read it only means it is not restored.
                        existintCurrent = familyManager.CurrentType;
                    }
                    catch { }
                    foreach (FamilyType fType in familyTypes)
                    {
                        string typeName = "";
                        var renumberingResultForType = new TypeNumberingResult();
                        try
                        {
                            // FamilyManager.Set writes to the current type, so each type is made
                            // current before its value is set.
                            familyManager.CurrentType = fType;
                            typeName = fType.Name;
                            // A type with a blank name is matched under the family name instead.
                            // For example, an unnamed type in Door.rfa is paired with a calculated
                            // type named Door.
                            if (string.IsNullOrWhiteSpace(typeName.Trim()))
                            {
                                typeName = familyName;
                            }
                            foreach (var typeWithResult in typesWithResult)
                            {
                                // All calculated entries are scanned, not just the first match.
                                // The continue statements below go to the next entry, so a second
                                // entry with the same name would be written again and overwrite
                                // the first value.
                                if (typeWithResult != null && typeWithResult.Element.Name == typeName)
                                {
                                    renumberingResultForType.Type = typeWithResult.Element;
                                    var famMarkParameter = familyManager.GetParameter(markParameter);
                                    if (famMarkParameter != null)
                                    {
                                        try
                                        {
                                            familyManager.Set(famMarkParameter, typeWithResult.CalculatedMark);
                                            renumberingResultForType.Success = true;
                                            continue;
                                        }
                                        catch (Exception ex)
                                        {
                                            renumberingResultForType.RenumberingMessage = ex.Message;
                                            continue;
                                        }
                                    }
                                    // This line is reached only when the mark parameter does not
                                    // exist in the family, so the type is reported with the
                                    // parameter-not-found message.
                                    renumberingResultForType.RenumberingMessage = string.Format(SmartBrowserMui.GetString("messageParameterNotFound"), markParameter.ParameterName);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            renumberingResultForType.RenumberingMessage = ex.Message;
                        }
                        // A named type with no calculated entry is still reported, under a
                        // placeholder type that carries the not-found message.
                        if (renumberingResultForType.Type == null)
                        {
                            if (!string.IsNullOrWhiteSpace(fType.Name?.Trim()))
                            {
                                renumberingResultForType.Type = new oType() { Name = typeName };
                                renumberingResultForType.RenumberingMessage = string.Format(SmartBrowserMui.GetString("messageFamilyTypeNotFound"), typeName);
                            }
                        }
                        // A blank-named type that matched nothing is dropped without any report
                        // entry, since there is no usable name to show.
                        if (renumberingResultForType.Type == null)
                        {
                            if (string.IsNullOrWhiteSpace(fType.Name?.Trim()))
                            {
                                continue;
                            }
                        }
                        typesResult.Add(renumberingResultForType);
                    }
                    // Every entry added above has a Type, so the name lookup here is always
                    // possible. Calculated types with no counterpart in the file are added as not
                    // found.
                    foreach (var type in typesWithResult)
                    {
                        if (!typesResult.Any(x => x.Type.Name == type.Element.Name))
                        {
                            var renumberingResultForType = new TypeNumberingResult();
                            renumberingResultForType.Type = type.Element;
                            renumberingResultForType.RenumberingMessage = string.Format(SmartBrowserMui.GetString("messageFamilyTypeNotFound"), type.Element.Name);
                            typesResult.Add(renumberingResultForType);
                        }
                    }
                    try
                    {
                        if (existintCurrent != null)
                        {
                            // The type that was current before is restored so the document is left
                            // as it was opened, apart from the written values; errors here are
                            // ignored.
                            familyManager.CurrentType = existintCurrent;
                        }
                    }
                    catch { }
                }
                else
                {
                    var renumberingResultForType = new TypeNumberingResult();
                    try
                    {
                        // With no types in the family, one type named after the family is created
                        // and made current, and every calculated entry is written to it.
                        FamilyType ft = familyManager.NewType(familyName);
                        familyManager.CurrentType = ft;
                        // A single result object collects the outcome for all entries, so its Type
                        // ends up as the last entry. Once Success becomes true it stays true, and
                        // later entries then skip the fallback.
                        foreach (ElementAndCalculatedNumber<oType> typeWithResult in typesWithResult)
                        {
                            renumberingResultForType.Type = typeWithResult.Element;
                            FamilyParameter famMarkParameter = familyManager.GetParameter(markParameter);
                            if (famMarkParameter != null)
                            {
                                try
                                {
                                    familyManager.Set(famMarkParameter, typeWithResult.CalculatedMark);
                                    renumberingResultForType.Success = true;
                                }
                                catch (Exception ex)
                                {
                                    renumberingResultForType.RenumberingMessage = ex.Message;
                                }
                            }
                            // When the family parameter cannot be set, the parameter on the owner
                            // family itself is tried, first by built-in id when one is given (INVALID
                            // means none), then by name.
                            if (!renumberingResultForType.Success)
                            {
                                Parameter prm = null;
                                if (markParameter.BuiltInParam != BuiltInParameter.INVALID)
                                {
                                    prm = familyDocument.OwnerFamily.GetParameter(markParameter.BuiltInParam);
                                }
                                if (prm == null)
                                {
                                    prm = familyDocument.OwnerFamily.GetParameter(markParameter.ParameterName);
                                }
                                if (prm != null)
                                {
                                    try
                                    {
                                        prm.Set(typeWithResult.CalculatedMark);
                                        renumberingResultForType.Success = true;
                                        continue;
                                    }
                                    catch (Exception ex)
                                    {
                                        renumberingResultForType.RenumberingMessage = ex.Message;
                                        continue;
                                    }
                                }
                                // Reached only when neither the family parameter nor a parameter
                                // on the owner family was found for this entry.
                                renumberingResultForType.RenumberingMessage = string.Format(SmartBrowserMui.GetString("messageParameterNotFound"), markParameter.ParameterName);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        renumberingResultForType.RenumberingMessage = ex.Message;
                    }
                    // Exactly one result is added for a family without types, whatever the number
                    // of calculated entries.
                    typesResult.Add(renumberingResultForType);
                }
                // Committing the subtransaction keeps its changes inside the caller's transaction,
                // which still decides whether they are saved.
                subTransaction.Commit();
            }
            catch (Exception ex)
            {
                try
                {
                    // The failure is logged with the family name and the exception text, and a
                    // logging error is ignored so the rollback below still runs.
                    BrinoLor.Revit.SmartBrowser.LoggerUtilities.LoggingUtilities.WriteToLogFile(string.Format(Ac.Mui.Localization.GetString("messageUnexpecterErrorOccurred"), familyName, "", ex.Message));
                }
                catch { }
                // A subtransaction that is still Started is rolled back, undoing all values it
                // set. Any results already gathered are still returned.
                if (subTransaction.GetStatus() == TransactionStatus.Started)
                    subTransaction.RollBack();
            }
            // Dispose runs on both the success path and the exception path, since both reach this
            // line.
            subTransaction.Dispose();
            return typesResult;
        }


        /// <summary>
        /// Re-reads each renumbered family from disk and replaces its entry in the library, matched
        /// by path, then saves the repository once. A family that fails to be re-read keeps its old
        /// entry without any message.
        /// </summary>
        private void UpdateFamiliesInLibrary(IRepository<Families> libRepository,Families lib,List<FamilyNumberingResult> markedFamilies)
        {
            try
            {
                _progressDialogService.Show(SmartBrowserMui.GetString("messageReadingData"));
                int counter = 0;
                int max = markedFamilies.Count;
                _progressDialogService.ProgressInit(max);
                var familyUtils = new Revit.SmartBrowser.ParameterUtils.FamilyUtility(_docH.UiApp);
                bool anyChanges = false;
                foreach (var markedFamily in markedFamilies)
                {
                    // Here the progress bar advances before the comment is set, unlike in
                    // WriteCalculatedMarks, where it advances after the family is handled.
                    _progressDialogService.ProgressNext();
                    _progressDialogService.SetComment($"{++counter}/{max} {markedFamily.Family.Path}");
                    try
                    {
                        Boolean exFl = false;
                        // The flag is passed by reference, and the entry is replaced only when it
                        // comes back false and a family object is returned.
                        oFamily newFamily = familyUtils.AnalizeFamily(markedFamily.Family.Path, ref exFl, false, null, true, markedFamily.Family.PNGPath, markedFamily.Family.DWFXPath, false, false,true);
                        if (!exFl && newFamily != null)
                        {
                            // Matching uses exact path equality; a family missing from the library
                            // list is skipped.
                            int ixOldFamily = lib.Family.FindIndex(x=>x.Path==markedFamily.Family.Path);
                            if (ixOldFamily > -1)
                            {
                                // The folder placement is kept from the old entry, while the date
                                // is taken from the file's current last-write time and the XML
                                // version from the shared constant.
                                newFamily.RootFolder = lib.Family[ixOldFamily].RootFolder;
                                newFamily.ParentFolderName = lib.Family[ixOldFamily].ParentFolderName;
                                newFamily.FolderName = lib.Family[ixOldFamily].FolderName;
                                newFamily.DateModified = BrinoLor.Utilities.InputOutputUtilities.GetLastWriteTime(markedFamily.Family.Path).ToString();
                                newFamily.XMLVersion = Revit.SmartBrowser.SBGlobalConstants.XML_Version;
                                anyChanges = true;
                                lib.Family[ixOldFamily] = newFamily;
                            }
                        }
                    }
                    catch
                    {
                    }
                }
                // The repository is saved only when at least one entry was replaced, and only once
                // for the whole batch.
                if (anyChanges)
                {
                    libRepository.Save(lib);
                }
            }
            catch
            {
            }
            _progressDialogService.Hide();
        }

        /// <summary>
        /// Shows a plain summary when every family is valid, and otherwise a detailed report
        /// listing families and types with messages. The counts are total, valid and invalid; for
        /// example, 5 families with 2 invalid show 5, 3 and 2.
        /// </summary>
        private void ShowReport(string categoryName, ParameterData markParameter, NumberingResult numberingFamiliesResult)
        {
            // A family whose file never opened carries its message and is not valid, so it is
            // reported through the detailed view.
            if (numberingFamiliesResult.RenumberedFamilies.All(x => x.IsValid()))
            {
                // The summary message is filled with the family count, the category name and the
                // parameter name, in that order.
                _messageDialogService.ShowOkDialog(SmartBrowserMui.GetString("labelSortAndMarkElements", "Sort and Mark Elements"),
                    string.Format(SmartBrowserMui.GetString("messageElementsOfCategoryRenumbered"), numberingFamiliesResult.RenumberedFamilies.Count, categoryName, markParameter.ParameterName));
            }
            else
            {
                var unsuccessfulResults = numberingFamiliesResult.RenumberedFamilies.FindAll(x => !x.IsValid());
                List<BrinoLor.CommonControls.UI.ReportViews.SimpleReportItemViewModel> details = new List<CommonControls.UI.ReportViews.SimpleReportItemViewModel>();
                foreach (var family in numberingFamiliesResult.RenumberedFamilies)
                {
                    // Families that are valid but carry a message are listed as well, while the
                    // success and failure counts only use IsValid.
                    if (!string.IsNullOrWhiteSpace(family.RenumberingMessage) || !family.IsValid())
                    {
                        // Each detail row is grouped under a heading made of the family name and
                        // its path.
                        string topLevel = family.Family.FamilyName + " - " + family.Family.Path;
                        if (!string.IsNullOrWhiteSpace(family.RenumberingMessage))
                        {
                            details.Add(new BrinoLor.CommonControls.UI.ReportViews.SimpleReportItemViewModel(topLevel, family.Family.FamilyName, family.RenumberingMessage));
                        }
                        if (!family.IsValid())
                        {
                            foreach (var type in family.RenumberedTypes)
                            {
                                // Only failed types that have a Type are listed, because the row
                                // needs a type name.
                                if (!type.Success && type.Type != null)
                                {
                                    details.Add(new BrinoLor.CommonControls.UI.ReportViews.SimpleReportItemViewModel(topLevel, type.Type.Name, type.RenumberingMessage));
                                }
                            }
                        }
                    }
                }
                var resultView = new CommonControls.UI.ReportViews.ProcessedElementsWithWarningsReportView()
                { Title = SmartBrowserMui.GetString("labelSortAndMarkElements", "Sort and Mark Elements") };
                // The three null arguments and the counts are passed in the order this constructor
                // expects, and the family-name label is used as the column caption for the detail
                // rows.
                var resultVm = new CommonControls.UI.ReportViews.ProcessedElementsWithWarningsReportViewModel(SmartBrowserMui.GetString("labelFamiliesRenumberingResult", "Families renumbering result"), null, null, null,
                    numberingFamiliesResult.RenumberedFamilies.Count,
                    numberingFamiliesResult.RenumberedFamilies.Count - unsuccessfulResults.Count,
                    unsuccessfulResults.Count, SmartBrowserMui.GetString("comboBoxItemSearchFamilyName", "Family Name"), details);
                resultView.DataContext = resultVm;
                resultView.ShowDialog();
            }
        }
    }
}
