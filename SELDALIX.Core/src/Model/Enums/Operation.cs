namespace SELDALIX.Core.Model.Enums
{
    /// <summary>
    /// What a queued device change does. The UI's names (Add, CreateDevice, …) are the same
    /// values as the upper-case ones the connector switches on and stores.
    /// </summary>
    public enum Operation
    {
        UNKNOWN,
        ADD,
        REMOVE,
        REPLACE,
        REDEPLOY,
        UPDATE,
        UpdateGPS,
        CreateNew,
        Ingress,
        FIELD_SERVICE_REDEPLOY,
        FIELD_SERVICE_REDEPLOY_GATEWAY,
        FIELD_SERVICE_REPLACE,
        FIELD_SERVICE_REPLACE_GATEWAY,
        Add = ADD,
        CreateDevice = ADD,
        Remove = REMOVE,
        RemoveDevice = REMOVE,
        Replace = REPLACE,
        ReplaceDevice = REPLACE,
        Redeploy = REDEPLOY,
        ReinstallDevice = REDEPLOY
    }
}
