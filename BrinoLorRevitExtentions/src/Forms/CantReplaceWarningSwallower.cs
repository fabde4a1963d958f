/*
 * Rolls back a Revit transaction when any failure has had three or more attempted resolutions,
 * showing an error dialog first, or when it is the family "cannot make type" failure; otherwise
 * lets failure handling continue.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace BrinoLor.Revit.Extentions.Forms;

public class CantReplaceWarningSwallower : IFailuresPreprocessor
{
    public FailureProcessingResult PreprocessFailures(FailuresAccessor failuresAccessor)
    {

        var failuresRaised = new List<FailureResolutionType>();
        var failureMessages = new List<FailureMessageAccessor>();

        var failures = failuresAccessor.GetFailureMessages();
        var transactionName = failuresAccessor.GetTransactionName();

        foreach (var failure in failures)
        {
            if(failuresAccessor.GetAttemptedResolutionTypes(failure).Count >=3)
            {
                TaskDialog.Show("Error", "Cannot resolve failures - transaction will be rolled back.");
                return FailureProcessingResult.ProceedWithRollBack;
            }
            var failureId = failure.GetFailureDefinitionId();
            // This rollback shows no dialog.
            if (failureId == BuiltInFailures.FamilyFailures.CannotMakeTypeCB)
            {
                return FailureProcessingResult.ProceedWithRollBack;
            }
           
        }

        // Also reached when there are no failure messages.
        return FailureProcessingResult.Continue;
    }
}
