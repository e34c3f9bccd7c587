/*
 * Defines two values naming the evaluation dialog's panes: evaluation information and license
 * entry.
 */
namespace TelvoLio.License {
    public enum EvaluationDialogPane {
        EvaluationInfo,
        EnterLicense
    }
}
