using System.Collections.Generic;

namespace Autodesk.Civil.IDDA.Client.AdpUtils;

/// <summary>
/// Validation findings counted by the web UI: finding type to count.
/// </summary>
public class AdpValidationResultPayload : Dictionary<string, int>
{
}
