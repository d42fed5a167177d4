// DataApi names the namespace of the data API types (IPCCode, ApiResponse) that this part spells as DataApi.X.
global using DataApi = Autodesk.Civil.IDDA.API.Data.DataApi;
