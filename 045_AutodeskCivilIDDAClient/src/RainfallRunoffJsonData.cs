/*
 * Records that the rainfall and runoff responses are deserialized into by Newtonsoft.Json through
 * their constructors.
 */
using Newtonsoft.Json;

namespace Autodesk.Civil.IDDA.Client;

public record CreateRainfallResponse(string RainfallId);

public record HyetographPoint(double DurationMinutes, double Depth);

public record GetRainfallResponse(
    List<HyetographPoint> Hyetograph
);

public record CreateRunoffResponse(string RunoffId);

public record GetRunoffResponse(
    List<double> Hydrograph
);
