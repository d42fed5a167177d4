/*
 * Holds the contents of one Civil drawing as typed lists of items. It saves and loads them in its
 * own binary format, shifts their coordinates and exports them into a VesperData container. After
 * loading, Read first rebuilds the handle lookup table in Parameters and then runs Reconstruct,
 * whose steps resolve handles through that table to relink objects. Boundary is cached in
 * _boundary: it is built on first read and reset by each Clear method. Most bulk work fans out
 * over the items with Parallel.ForEach, one category at a time.
 */
using Autodesk.CVE.Data.Vesper;
using Lanvitec.Core;
using Lanvitec.Math.Core;
using Lanvitec.Math.Geometry3D;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;

namespace Autodesk.CVE.Data.Civil
{
	public class CivDrawing : IDisposable
	{
		/// <summary>
		/// Set by the first Dispose call so that later calls return at once.
		/// </summary>
		private bool _disposed;
		/// <summary>
		/// Cached union of the item boundaries; null means it must be rebuilt on the next read of
		/// Boundary.
		/// </summary>
		private Boundary _boundary;

		public string DrawingFileName { get; set; }
		public double ProductVersion { get; set; }
		/// <summary>
		/// Stays null after the parameterless constructor until it is assigned or Read runs.
		/// </summary>
		public ExportParameters Parameters { get; set; }

		/// <summary>
		/// Lazy: the first read runs RecomputeBoundaries, and later reads return the cache until a
		/// Clear method resets it.
		/// </summary>
		public Boundary Boundary
		{
			get
			{
				if(_boundary == null)
				{
					RecomputeBoundaries();
				}

				return _boundary;
			}
		}

		/// <summary>
		/// Builds a new list on every call, in a fixed category order, with each site followed by
		/// its own featurelines; pipes, structures and corridor featurelines are not included.
		/// </summary>
		public List<CivItem> AllItems
		{
			get
			{
				var allItems = new List<CivItem>();
				foreach(var item in Assemblies)
				{
					allItems.Add(item);
				}

				foreach(var item in Subassemblies)
				{
					allItems.Add(item);
				}

				foreach(var item in Surfaces)
				{
					allItems.Add(item);
				}

				foreach(var item in Alignments)
				{
					allItems.Add(item);
				}

				foreach(var item in SiteAlignments)
				{
					allItems.Add(item);
				}

				foreach(var item in PointGroups)
				{
					allItems.Add(item);
				}

				foreach(var item in PipeNetworks)
				{
					allItems.Add(item);
				}

				foreach(var item in Corridors)
				{
					allItems.Add(item);
				}

				foreach(var site in Sites)
				{
					allItems.Add(site);
					foreach(var featureline in site.Featurelines)
					{
						allItems.Add(featureline);
					}
				}

				return allItems;
			}
		}

		/// <summary>
		/// Filtered into a list when read, so later changes to Subassemblies do not show in an
		/// earlier result.
		/// </summary>
		public IEnumerable<CivSubassembly> AllSinglePointSubassemblies
		{
			get
			{
				return (from sa in Subassemblies where sa.IsSinglePoint select sa).ToList();
			}
		}

		/// <summary>
		/// Gathers, for every baseline of every corridor, the featurelines of its main maps and
		/// then those of each region's offset baselines; a new list is built on each call.
		/// </summary>
		public IEnumerable<CivFeatureline> AllCorridorFeaturelines
		{
			get
			{
				var featurelines = new List<CivFeatureline>();
				foreach(var fls in from corridor in Corridors from baselines in corridor.Baselines select baselines)
				{
					foreach(var map in fls.MainFeaturelines.Maps)
					{
						featurelines.AddRange(map.Featurelines);
					}

					foreach(var map in from region in fls.Regions from obl in region.OffsetBaselines from m in obl.RelatedFeaturelines.Maps select m)
					{
						featurelines.AddRange(map.Featurelines);
					}
				}

				return featurelines;
			}
		}

		/// <summary>
		/// The collections are public fields and are read and written in this same category order
		/// by Write, Read and Dispose.
		/// </summary>
		public List<CivAssembly> Assemblies = new List<CivAssembly>();
		public List<CivSubassembly> Subassemblies = new List<CivSubassembly>();
		public List<CivAlignment> Alignments = new List<CivAlignment>();
		public List<CivPointGroup> PointGroups = new List<CivPointGroup>();
		public List<CivSurface> Surfaces = new List<CivSurface>();
		public List<CivPipeNetwork> PipeNetworks = new List<CivPipeNetwork>();
		public List<CivCorridor> Corridors = new List<CivCorridor>();
		public List<CivSite> Sites = new List<CivSite>();
		public List<CivAlignment> SiteAlignments = new List<CivAlignment>();

		public CivDrawing(ExportParameters parameters)
		{
			Parameters = parameters;
		}

		public CivDrawing()
		{
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Runs only once; disposing is true when called from Dispose().
		/// </summary>
		protected void Dispose(bool disposing)
		{
			if(_disposed)
			{
				return;
			}

			if(disposing)
			{
				// Snapshots are taken because Clear empties these lists before the items are
				// disposed.
				var assemblies = Assemblies.ToList();
				var subassemblies = Subassemblies.ToList();
				var alignments = Alignments.ToList();
				var siteAlignments = SiteAlignments.ToList();
				var pointGroups = PointGroups.ToList();
				var pipeNetworks = PipeNetworks.ToList();
				var surfaces = Surfaces.ToList();
				var sites = Sites.ToList();
				var corridors = Corridors.ToList();

				Clear();

				foreach(var item in assemblies)
				{
					item.Dispose();
				}

				foreach(var item in subassemblies)
				{
					item.Dispose();
				}

				foreach(var item in alignments)
				{
					item.Dispose();
				}

				foreach(var item in siteAlignments)
				{
					item.Dispose();
				}

				foreach(var item in pointGroups)
				{
					item.Dispose();
				}

				foreach(var item in pipeNetworks)
				{
					item.Dispose();
				}

				foreach(var item in surfaces)
				{
					item.Dispose();
				}

				foreach(var item in sites)
				{
					item.Dispose();
				}

				foreach(var item in corridors)
				{
					item.Dispose();
				}
			}

			_disposed = true;
		}

		/// <summary>
		/// Calls Clear(false) on each item before emptying the lists, then resets _boundary so the
		/// next Boundary read recomputes it.
		/// </summary>
		public void Clear()
		{
			foreach(var item in Assemblies)
			{
				item.Clear(false);
			}

			foreach(var item in Subassemblies)
			{
				item.Clear(false);
			}

			foreach(var item in Alignments)
			{
				item.Clear(false);
			}

			foreach(var item in SiteAlignments)
			{
				item.Clear(false);
			}

			foreach(var item in PointGroups)
			{
				item.Clear(false);
			}

			foreach(var item in PipeNetworks)
			{
				item.Clear(false);
			}

			foreach(var item in Surfaces)
			{
				item.Clear(false);
			}

			foreach(var item in Sites)
			{
				item.Clear(false);
			}

			foreach(var item in Corridors)
			{
				item.Clear(false);
			}

			Assemblies.Clear();
			Subassemblies.Clear();
			Alignments.Clear();
			SiteAlignments.Clear();
			PointGroups.Clear();
			PipeNetworks.Clear();
			Surfaces.Clear();
			Sites.Clear();
			Corridors.Clear();
			_boundary = null;
		}

		/// <summary>
		/// Forwards initialize unchanged to every top-level item and resets the cached boundary.
		/// </summary>
		public void ClearReconstructedData(bool initialize)
		{
			foreach(var item in Assemblies)
			{
				item.ClearReconstructedData(initialize);
			}

			foreach(var item in Subassemblies)
			{
				item.ClearReconstructedData(initialize);
			}

			foreach(var item in Alignments)
			{
				item.ClearReconstructedData(initialize);
			}

			foreach(var item in SiteAlignments)
			{
				item.ClearReconstructedData(initialize);
			}

			foreach(var item in PointGroups)
			{
				item.ClearReconstructedData(initialize);
			}

			foreach(var item in PipeNetworks)
			{
				item.ClearReconstructedData(initialize);
			}

			foreach(var item in Surfaces)
			{
				item.ClearReconstructedData(initialize);
			}

			foreach(var item in Sites)
			{
				item.ClearReconstructedData(initialize);
			}

			foreach(var item in Corridors)
			{
				item.ClearReconstructedData(initialize);
			}

			_boundary = null;
		}

		/// <summary>
		/// Same pass as ClearReconstructedData but for process data; the boundary cache is reset
		/// too.
		/// </summary>
		public void ClearProcessData(bool initialize)
		{
			foreach(var item in Assemblies)
			{
				item.ClearProcessData(initialize);
			}

			foreach(var item in Subassemblies)
			{
				item.ClearProcessData(initialize);
			}

			foreach(var item in Alignments)
			{
				item.ClearProcessData(initialize);
			}

			foreach(var item in SiteAlignments)
			{
				item.ClearProcessData(initialize);
			}

			foreach(var item in PointGroups)
			{
				item.ClearProcessData(initialize);
			}

			foreach(var item in PipeNetworks)
			{
				item.ClearProcessData(initialize);
			}

			foreach(var item in Surfaces)
			{
				item.ClearProcessData(initialize);
			}

			foreach(var item in Sites)
			{
				item.ClearProcessData(initialize);
			}

			foreach(var item in Corridors)
			{
				item.ClearProcessData(initialize);
			}

			_boundary = null;
		}

		/// <summary>
		/// The layout is a five-character marker, the drawing name, the product version, the
		/// parameters, and then for each category a count followed by its items; Read expects
		/// exactly this order.
		/// </summary>
		public void Write(string fileName)
		{
			try
			{
				using(var writer = new BinaryWriter(File.Open(fileName, FileMode.Create)))
				{
					writer.Write('C');
					writer.Write('V');
					writer.Write('L');
					writer.Write('Z');
					writer.Write('R');

					IoHelper.Write(writer, DrawingFileName);
					writer.Write(ProductVersion);
					Parameters.Write(writer);

					writer.Write(Assemblies.Count);
					foreach(var item in Assemblies)
					{
						item.Write(writer);
					}

					writer.Write(Subassemblies.Count);
					foreach(var item in Subassemblies)
					{
						item.Write(writer);
					}

					writer.Write(Alignments.Count);
					foreach(var item in Alignments)
					{
						item.Write(writer);
					}

					writer.Write(SiteAlignments.Count);
					foreach(var item in SiteAlignments)
					{
						item.Write(writer);
					}

					writer.Write(PointGroups.Count);
					foreach(var item in PointGroups)
					{
						item.Write(writer);
					}

					writer.Write(PipeNetworks.Count);
					foreach(var item in PipeNetworks)
					{
						item.Write(writer);
					}

					writer.Write(Surfaces.Count);
					foreach(var item in Surfaces)
					{
						item.Write(writer);
					}

					writer.Write(Sites.Count);
					foreach(var site in Sites)
					{
						site.Write(writer);
					}

					writer.Write(Corridors.Count);
					foreach(var item in Corridors)
					{
						item.Write(writer);
					}
				}
			}
			catch(Exception ex)
			{
				// Any failure, including one from an item's Write, is rethrown wrapped with the
				// WritingToFile reason.
				throw new CivilizerException(Localizer.Get("ExceptionWritingFile"), ex, CivilizerExceptionReason.WritingToFile);
			}
		}

		/// <summary>
		/// Loaded items are appended to the current lists; nothing here empties them first.
		/// </summary>
		public void Read(string fileName)
		{
			try
			{
				using(var reader = new BinaryReader(File.Open(fileName, FileMode.Open, FileAccess.Read)))
				{
					var header = reader.ReadChars(5);
					// The marker must match the five characters that Write puts out, in order.
					if(header[0] != 'C' || header[1] != 'V' || header[2] != 'L' || header[3] != 'Z' || header[4] != 'R')
					{
						throw new CivilizerException(Localizer.Get("ExceptionBadHeader"), CivilizerExceptionReason.ReadingFromFile);
					}

					DrawingFileName = IoHelper.ReadString(reader);
					ProductVersion = reader.ReadDouble();
					// A fresh ExportParameters replaces the current one and is passed to every
					// item's Read.
					Parameters = new ExportParameters();
					Parameters.Read(reader);

					var count = reader.ReadInt32();
					for(var i = 0; i < count; i++)
					{
						var assembly = new CivAssembly();
						assembly.Read(reader, Parameters, null);
						Assemblies.Add(assembly);
					}

					count = reader.ReadInt32();
					for(var i = 0; i < count; i++)
					{
						var subassembly = new CivSubassembly();
						subassembly.Read(reader, Parameters, null);
						Subassemblies.Add(subassembly);
					}

					count = reader.ReadInt32();
					for(var i = 0; i < count; i++)
					{
						var alignment = new CivAlignment();
						alignment.Read(reader, Parameters, null);
						Alignments.Add(alignment);
					}

					count = reader.ReadInt32();
					for(var i = 0; i < count; i++)
					{
						var alignment = new CivAlignment();
						alignment.Read(reader, Parameters, null);
						SiteAlignments.Add(alignment);
					}

					count = reader.ReadInt32();
					for(var i = 0; i < count; i++)
					{
						var pointGroup = new CivPointGroup();
						pointGroup.Read(reader, Parameters, null);
						PointGroups.Add(pointGroup);
					}

					count = reader.ReadInt32();
					for(var i = 0; i < count; i++)
					{
						var network = new CivPipeNetwork();
						network.Read(reader, Parameters, null);
						PipeNetworks.Add(network);
					}

					count = reader.ReadInt32();
					for(var i = 0; i < count; i++)
					{
						var surface = new CivSurface();
						surface.Read(reader, Parameters, null);
						Surfaces.Add(surface);
					}

					count = reader.ReadInt32();
					for(var i = 0; i < count; i++)
					{
						var site = new CivSite();
						site.Read(reader, Parameters, null);
						Sites.Add(site);
					}

					count = reader.ReadInt32();
					for(var i = 0; i < count; i++)
					{
						var corridor = new CivCorridor();
						corridor.Read(reader, Parameters, null);
						Corridors.Add(corridor);
					}
				}

				// The lookup table must be filled before Reconstruct, because the reconstruct
				// steps find linked objects by handle through it.
				ReconstructLookupTable();
				Reconstruct();
			}
			catch(Exception ex)
			{
				// This also wraps the bad-header exception raised above, so it arrives as the
				// inner exception.
				throw new CivilizerException(Localizer.Get("ExceptionReadingFile"), ex, CivilizerExceptionReason.ReadingFromFile);
			}
		}

		/// <summary>
		/// Touches only the items that AllItems returns, so nested objects such as pipes keep their
		/// flag.
		/// </summary>
		public void SelectAll(bool flag)
		{
			foreach(var item in AllItems)
			{
				item.ProcessFlags.IsSelected = flag;
			}
		}

		public IEnumerable<CivItem> GetSelectedItems()
		{
			// The item list is taken when this is called, but IsSelected is tested only when the
			// result is enumerated.
			return AllItems.Where(i => i.ProcessFlags.IsSelected);
		}

		public IEnumerable<CivItem> GetSelectedItems(CivItemType itemType)
		{
			return GetSelectedItems().Where(i => i.ItemType == itemType);
		}

		/// <summary>
		/// Parenting runs first because it fills each assembly's Subassemblies list, which the
		/// group step then works on.
		/// </summary>
		public void Reconstruct()
		{
			ReconstructSubassemblyParenting();
			ReconstructSubassemblyGroups();
			ReconstructSites();
			ReconstructPipeNetworks();
			ReconstructCorridors();
		}

		/// <summary>
		/// Empties and refills the table with every object and nested object that may be looked up
		/// by handle, down to links, points, maps and corridor applied-assembly subassemblies.
		/// </summary>
		private void ReconstructLookupTable()
		{
			Parameters.LookupTable.Clear();
			foreach(var item in Assemblies)
			{
				Parameters.LookupTable.Add(item);
			}

			foreach(var item in Alignments)
			{
				Parameters.LookupTable.Add(item);
			}

			foreach(var item in SiteAlignments)
			{
				Parameters.LookupTable.Add(item);
			}

			foreach(var item in PointGroups)
			{
				Parameters.LookupTable.Add(item);
			}

			foreach(var item in Surfaces)
			{
				Parameters.LookupTable.Add(item);
			}

			foreach(var network in PipeNetworks)
			{
				Parameters.LookupTable.Add(network);
				foreach(var item in network.Pipes)
				{
					Parameters.LookupTable.Add(item);
				}

				foreach(var item in network.Structures)
				{
					Parameters.LookupTable.Add(item);
				}
			}

			foreach(var site in Sites)
			{
				Parameters.LookupTable.Add(site);
				foreach(var item in site.Featurelines)
				{
					Parameters.LookupTable.Add(item);
				}
			}

			foreach(var subassembly in Subassemblies)
			{
				Parameters.LookupTable.Add(subassembly);
				foreach(var link in subassembly.Links)
				{
					Parameters.LookupTable.Add(link);
					foreach(var point in link.Points)
					{
						Parameters.LookupTable.Add(point);
					}
				}

				foreach(var shape in subassembly.Shapes)
				{
					Parameters.LookupTable.Add(shape);

					foreach(var link in shape.Links)
					{
						Parameters.LookupTable.Add(link);
					}
				}

				foreach(var point in subassembly.Points)
				{
					Parameters.LookupTable.Add(point);
				}
			}

			foreach(var corridor in Corridors)
			{
				Parameters.LookupTable.Add(corridor);
				foreach(var baseline in corridor.Baselines)
				{
					Parameters.LookupTable.Add(baseline);
					Parameters.LookupTable.Add(baseline.MainFeaturelines);
					foreach(var map in baseline.MainFeaturelines.Maps)
					{
						Parameters.LookupTable.Add(map);
						foreach(var feature in map.Featurelines)
						{
							Parameters.LookupTable.Add(feature);
						}
					}

					foreach(var region in baseline.Regions)
					{
						Parameters.LookupTable.Add(region);
						foreach(var obl in region.OffsetBaselines)
						{
							Parameters.LookupTable.Add(obl);
							Parameters.LookupTable.Add(obl.RelatedFeaturelines);
							foreach(var map in obl.RelatedFeaturelines.Maps)
							{
								Parameters.LookupTable.Add(map);
								foreach(var feature in map.Featurelines)
								{
									Parameters.LookupTable.Add(feature);
								}
							}
						}

						foreach(var appliedAssembly in region.AppliedAssemblies)
						{
							Parameters.LookupTable.Add(appliedAssembly);
							foreach(var subassembly in appliedAssembly.Subassemblies)
							{
								Parameters.LookupTable.Add(subassembly);

								foreach(var link in subassembly.Links)
								{
									Parameters.LookupTable.Add(link);

									foreach(var point in link.Points)
									{
										Parameters.LookupTable.Add(point);
									}
								}

								foreach(var point in subassembly.Points)
								{
									Parameters.LookupTable.Add(point);
								}
							}
						}
					}
				}
			}
		}

		private void ReconstructSites()
		{
			if(Sites.Count == 0)
			{
				return;
			}

			Parallel.ForEach(Sites, site => site.Reconstruct());
		}

		private void ReconstructPipeNetworks()
		{
			if(PipeNetworks.Count == 0)
			{
				return;
			}

			foreach(var network in PipeNetworks)
			{
				Parallel.ForEach(network.Pipes, pipe => pipe.Reconstruct());
			}
		}

		/// <summary>
		/// A hook handle of zero means the subassembly hooks to nothing; any other handle must
		/// resolve to a CivSubassembly or the method throws. An assembly handle that does not
		/// resolve is skipped without error.
		/// </summary>
		private void ReconstructSubassemblyParenting()
		{
			if(Subassemblies.Count == 0)
			{
				return;
			}

			foreach(var subassembly in Subassemblies)
			{
				var handle = subassembly.SubassemblyHookToHandle;
				if(handle != 0)
				{
					// Handles are stored as numbers but the table is searched by their string
					// form.
					var hookTo = Parameters.LookupTable.GetByHandle(handle.ToString()) as CivSubassembly;
					if(hookTo != null)
					{
						subassembly.SubassemblyHookTo = hookTo;
					}
					else
					{
						throw new CivilizerException(Localizer.Get("ExMsgUSRSubassemblyHookToInReparentSubassemblies"), CivilizerExceptionReason.UnexpectedSearchResult);
					}
				}

				var assembly = Parameters.LookupTable.GetByHandle(subassembly.AssemblyHandle.ToString()) as CivAssembly;
				if(assembly != null)
				{
					subassembly.AssemblyBelongedTo = assembly;
					assembly.Subassemblies.Add(subassembly);
				}
			}

			// Builds the reverse links: if A hooks to B, A is added to B.SubassemblyHooksFrom.
			// Every pair is tested, so the cost grows with the square of the count.
			foreach(var subassembly in Subassemblies)
			{
				foreach(var item in Subassemblies)
				{
					if(item != subassembly && item.SubassemblyHookTo == subassembly)
					{
						subassembly.SubassemblyHooksFrom.Add(item);
					}
				}
			}
		}

		private void ReconstructSubassemblyGroups()
		{
			// The step is skipped when there are no subassemblies, even if assemblies exist.
			if(Subassemblies.Count == 0)
			{
				return;
			}

			Parallel.ForEach(Assemblies, asm => asm.ReconstructSubassemblyGroups());
		}

		private void ReconstructCorridors()
		{
			if(Corridors.Count == 0)
			{
				return;
			}

			Parallel.ForEach(Corridors, corridor => corridor.Reconstruct());
		}

		/// <summary>
		/// Adds (x, y, z) to each stored coordinate by assigning a new vector. Categories run one
		/// after another, each with its items in parallel. A second call shifts again, since
		/// nothing tracks the offset already applied.
		/// </summary>
		public void Shift(double x, double y, double z)
		{
			Parallel.ForEach(Corridors, delegate(CivCorridor obj)
			{
				foreach(var baseline in obj.Baselines)
				{
					for(var i = 0; i < baseline.Coordinates.Count; i++)
					{
						baseline.Coordinates[i] = new Vec3D(baseline.Coordinates[i].X + x, baseline.Coordinates[i].Y + y, baseline.Coordinates[i].Z + z);
					}

					foreach(var fl in baseline.MainFeaturelines.Maps)
					{
						foreach(var f in fl.Featurelines)
						{
							foreach(var point in f.Points)
							{
								point.Coordinate = new Vec3D(point.Coordinate.X + x, point.Coordinate.Y + y, point.Coordinate.Z + z);
							}
						}
					}

					foreach(var region in baseline.Regions)
					{
						foreach(var appliedAssembly in region.AppliedAssemblies)
						{
							foreach(var subassembly in appliedAssembly.Subassemblies)
							{
								foreach(var link in subassembly.Links)
								{
									foreach(var point in link.Points)
									{
										// Corridor subassembly points move through
										// XyzFromBaseline.
										point.XyzFromBaseline = new Vec3D(point.XyzFromBaseline.X + x, point.XyzFromBaseline.Y + y, point.XyzFromBaseline.Z + z);
									}
								}

								foreach(var point in subassembly.Points)
								{
									point.XyzFromBaseline = new Vec3D(point.XyzFromBaseline.X + x, point.XyzFromBaseline.Y + y, point.XyzFromBaseline.Z + z);
								}

								foreach(var shape in subassembly.Shapes)
								{
									foreach(var link in shape.Links)
									{
										foreach(var point in link.Points)
										{
											point.XyzFromBaseline = new Vec3D(point.XyzFromBaseline.X + x, point.XyzFromBaseline.Y + y, point.XyzFromBaseline.Z + z);
										}
									}
								}
							}
						}

						foreach(var obl in region.OffsetBaselines)
						{
							for(var i = 0; i < obl.Coordinates.Count; i++)
							{
								obl.Coordinates[i] = new Vec3D(obl.Coordinates[i].X + x, obl.Coordinates[i].Y + y, obl.Coordinates[i].Z + z);
							}

							foreach(var fl in obl.RelatedFeaturelines.Maps)
							{
								foreach(var f in fl.Featurelines)
								{
									foreach(var point in f.Points)
									{
										point.Coordinate = new Vec3D(point.Coordinate.X + x, point.Coordinate.Y + y, point.Coordinate.Z + z);
									}
								}
							}
						}
					}
				}
			});

			Parallel.ForEach(Alignments, delegate(CivAlignment obj)
			{
				// The reference point is 2D, so z does not affect it.
				obj.ReferencePoint = new Vec2D(obj.ReferencePoint.X + x, obj.ReferencePoint.Y + y);
				for(var i = 0; i < obj.StationSamples.Count; i++)
				{
					obj.StationSamples[i].Coordinate = new Vec3D(obj.StationSamples[i].Coordinate.X + x, obj.StationSamples[i].Coordinate.Y + y, obj.StationSamples[i].Coordinate.Z + z);
				}

				foreach(var profile in obj.Profiles)
				{
					for(var i = 0; i < profile.StationSamples.Count; i++)
					{
						profile.StationSamples[i].Coordinate = new Vec3D(profile.StationSamples[i].Coordinate.X + x, profile.StationSamples[i].Coordinate.Y + y, profile.StationSamples[i].Coordinate.Z + z);
					}
				}

				foreach(var sampleLineGroup in obj.SampleLineGroups)
				{
					foreach(var sampleline in sampleLineGroup.SampleLines)
					{
						for(var i = 0; i < sampleline.Vertices.Count; i++)
						{
							sampleline.Vertices[i] = new Vec3D(sampleline.Vertices[i].X + x, sampleline.Vertices[i].Y + y, sampleline.Vertices[i].Z + z);
						}
					}
				}
			});

			Parallel.ForEach(SiteAlignments, delegate(CivAlignment obj)
			{
				obj.ReferencePoint = new Vec2D(obj.ReferencePoint.X + x, obj.ReferencePoint.Y + y);
				for(var i = 0; i < obj.StationSamples.Count; i++)
				{
					obj.StationSamples[i].Coordinate = new Vec3D(obj.StationSamples[i].Coordinate.X + x, obj.StationSamples[i].Coordinate.Y + y, obj.StationSamples[i].Coordinate.Z + z);
				}

				foreach(var profile in obj.Profiles)
				{
					for(var i = 0; i < profile.StationSamples.Count; i++)
					{
						profile.StationSamples[i].Coordinate = new Vec3D(profile.StationSamples[i].Coordinate.X + x, profile.StationSamples[i].Coordinate.Y + y, profile.StationSamples[i].Coordinate.Z + z);
					}
				}

				foreach(var sampleLineGroup in obj.SampleLineGroups)
				{
					foreach(var sampleline in sampleLineGroup.SampleLines)
					{
						for(var i = 0; i < sampleline.Vertices.Count; i++)
						{
							sampleline.Vertices[i] = new Vec3D(sampleline.Vertices[i].X + x, sampleline.Vertices[i].Y + y, sampleline.Vertices[i].Z + z);
						}
					}
				}
			});

			Parallel.ForEach(PipeNetworks, delegate(CivPipeNetwork obj)
			{
				foreach(var pipe in obj.Pipes)
				{
					pipe.StartPoint = new Vec3D(pipe.StartPoint.X + x, pipe.StartPoint.Y + y, pipe.StartPoint.Z + z);
					pipe.EndPoint = new Vec3D(pipe.EndPoint.X + x, pipe.EndPoint.Y + y, pipe.EndPoint.Z + z);
				}

				foreach(var structure in obj.Structures)
				{
					structure.Position = new Vec3D(structure.Position.X + x, structure.Position.Y + y, structure.Position.Z + z);
				}
			});

			Parallel.ForEach(Surfaces, delegate(CivSurface obj)
			{
				if(obj.Mesh != null)
				{
					for(var i = 0; i < obj.Mesh.Vertices.Count; i++)
					{
						obj.Mesh.Vertices[i] = new Vec3D(obj.Mesh.Vertices[i].X + x, obj.Mesh.Vertices[i].Y + y, obj.Mesh.Vertices[i].Z + z);
					}
				}
			});

			// Point groups are processed in sequence while each group's points are shifted in
			// parallel.
			foreach(var pointGroup in PointGroups)
			{
				Parallel.ForEach(pointGroup.Points, delegate(CivPoint point)
				{
					point.Point = new Vec3D(point.Point.X + x, point.Point.Y + y, point.Point.Z + z);
				});
			}

			foreach(var site in Sites)
			{
				Parallel.ForEach(site.Featurelines, delegate(CivSiteFeatureline fl)
				{
					for(var i = 0; i < fl.Points.Count; i++)
					{
						fl.Points[i] = new Vec3D(fl.Points[i].X + x, fl.Points[i].Y + y, fl.Points[i].Z + z);
					}
				});
			}
		}

		/// <summary>
		/// Each item first computes its own boundary, one category at a time with items in
		/// parallel. The results are then merged one by one into a new Boundary, and items whose
		/// boundary is still null are skipped.
		/// </summary>
		public void RecomputeBoundaries()
		{
			Parallel.ForEach(Alignments, obj => obj.ComputeBoundary());
			Parallel.ForEach(PointGroups, obj => obj.ComputeBoundary());
			Parallel.ForEach(PipeNetworks, obj => obj.ComputeBoundary());
			Parallel.ForEach(Surfaces, obj => obj.ComputeBoundary());
			Parallel.ForEach(Sites, obj => obj.ComputeBoundary());
			Parallel.ForEach(Corridors, obj => obj.ComputeBoundary());

			_boundary = new Boundary();
			foreach(var item in Surfaces.Where(o => o.Boundary != null))
			{
				_boundary.Apply(item.Boundary);
			}

			foreach(var item in Alignments.Where(o => o.Boundary != null))
			{
				_boundary.Apply(item.Boundary);
			}

			foreach(var item in PointGroups.Where(o => o.Boundary != null))
			{
				_boundary.Apply(item.Boundary);
			}

			foreach(var item in PipeNetworks.Where(o => o.Boundary != null))
			{
				_boundary.Apply(item.Boundary);
			}

			foreach(var item in Sites.Where(o => o.Boundary != null))
			{
				_boundary.Apply(item.Boundary);
			}

			foreach(var item in Corridors.Where(o => o.Boundary != null))
			{
				_boundary.Apply(item.Boundary);
			}
		}

		/// <summary>
		/// Marks duplicate corridor featurelines and featurelines whose code matches a single-point
		/// subassembly code, then has each featureline generate its points by region. It returns at
		/// once when both sources are empty.
		/// </summary>
		public void ProcessFeaturelines()
		{
			var subassemblies = AllSinglePointSubassemblies;
			var corridorFeaturelines = AllCorridorFeaturelines;

			if(subassemblies.Count() == 0 && corridorFeaturelines.Count() == 0)
			{
				return;
			}

			// Codes are uppercased and kept once each, so "ab" and "AB" count as one code.
			var spCodes = new List<string>();
			foreach(var subassembly in from s in subassemblies where s.IsSinglePoint select s)
			{
				foreach(var code in subassembly.SinglePointCodes)
				{
					var c = code.ToUpperInvariant();
					if(!spCodes.Contains(c))
					{
						spCodes.Add(c);
					}
				}
			}

			// Each ordered pair is tested in both directions. When fl1 is not flagged as a
			// duplicate and matches fl2 within AccuracyEpsilon, fl1 is added to fl2.DuplicateOf.
			// Example: if A matches B, the pair (A, B) records A in B.DuplicateOf; the reverse
			// pair is tested only if B is not flagged as a duplicate.
			for(var i = 0; i < corridorFeaturelines.Count(); i++)
			{
				for(var j = 0; j < corridorFeaturelines.Count(); j++)
				{
					if(i != j)
					{
						var fl1 = corridorFeaturelines.ElementAt(i);
						if(!fl1.IsDuplicate)
						{
							var fl2 = corridorFeaturelines.ElementAt(j);
							if(fl1.IsDuplicateOf(fl2, Parameters.AccuracyEpsilon))
							{
								fl2.DuplicateOf.Add(fl1);
							}
						}
					}
				}
			}

			// Code matching ignores case because both sides are uppercased.
			Parallel.ForEach(corridorFeaturelines, delegate(CivFeatureline fl)
			{
				var fl1 = fl.Code.ToUpperInvariant();
				if(spCodes.Contains(fl1))
				{
					fl.IsSinglePoint = true;
				}

				fl.GeneratePointsByRegion();
			});
		}

		/// <summary>
		/// Builds the scene container. The exporter's newer call names only writeToFile and
		/// writeDetailedMessages; this version writes no file and no messages here (the caller writes
		/// the container), and takes double precision and the shift by default.
		/// </summary>
		public VesperData WriteToVesperContainer(bool doublePrecision = true, bool doShift = true, bool writeToFile = false, bool writeDetailedMessages = false)
		{
			var container = new VesperData(1, doublePrecision);

			container.Elements.Add(new VesperInfoCivil3DSource(
				Path.GetFileNameWithoutExtension(DrawingFileName), 
				Path.GetDirectoryName(DrawingFileName), 
				ProductVersion.ToString()));

			// Offsets stay zero when no shift is asked for, and the scene shift element is still
			// written.
			double sx = 0;
			double sy = 0;

			if(doShift)
			{
				// The boundary is recomputed fresh because the shift below is derived from its
				// minimum corner.
				RecomputeBoundaries();

				// The cast truncates toward zero, so only whole units are shifted. With MinX
				// 1234.7, sx is -1234 and the new minimum is 0.7; with MinX -50.3, sx is 50 and
				// the new minimum is -0.3.
				sx = -(int)_boundary.MinX;
				sy = -(int)_boundary.MinY;
				// This moves the drawing's own data. _boundary keeps the extents from before the
				// shift, since nothing here recomputes it.
				Shift(sx, sy, 0.0);

				// The applied offset is stored in the parameters for use by later processing.
				Parameters.ProcessDynamicOffset = new Vec3D(sx, sy, 0.0);
			}

			container.Elements.Add(new VesperInfoSceneShift(sx, sy));

			// Elements go in after the two info elements in this order: point groups, surfaces,
			// sites, alignments, pipe networks; an item whose AsVesper returns null adds nothing.
			foreach(var assembly in PointGroups)
			{
				var point = assembly.AsVesper();
				if(point != null)
				{
					container.Elements.Add(point);
				}
			}

			foreach(var item in Surfaces)
			{
				var surface = item.AsVesper();
				if(surface != null)
				{
					container.Elements.Add(surface);
				}
			}

			foreach(var item in Sites)
			{
				var site = item.AsVesper();
				if(site != null)
				{
					container.Elements.Add(site);
				}
			}

			foreach(var item in Alignments)
			{
				var a = item.AsVesper();
				if(a != null)
				{
					container.Elements.Add(a);
				}
			}

			foreach(var item in PipeNetworks)
			{
				var network = item.AsVesper();
				if(network != null)
				{
					container.Elements.Add(network);
				}
			}

			return container;
		}

		/// <summary>
		/// Builds the container with default file and message options and then writes it to
		/// fileName.
		/// </summary>
		public void OutputVesper(string fileName, bool doublePrecision, bool doShift)
		{
			var container = WriteToVesperContainer(doublePrecision, doShift);
			container.Write(fileName);
		}

		public string AsText()
		{
			var sb = new StringBuilder();
			sb.Append(Parameters.AsText() + "\n");

			// Drawing Information
			sb.Append("--- Drawing Information ---\n");
			sb.AppendFormat("Drawing File      : {0}\n", DrawingFileName);
			sb.AppendFormat("Product Version   : {0}\n", ProductVersion);

			// Reading Boundary here may trigger a full boundary computation.
			var boundary = Boundary;
			sb.AppendFormat("Boundary IsMinMax : {0}\n", boundary.IsMinMax);
			// When IsMinMax is true, only that flag is printed and the extents are left out.
			if(!boundary.IsMinMax)
			{
				sb.AppendFormat("Boundary Min      : {0}\n", boundary.MinVec3D);
				sb.AppendFormat("Boundary Max      : {0}\n", boundary.MaxVec3D);
				sb.AppendFormat("Boundary Mid      : {0}\n", boundary.MidVec3D);
				sb.AppendFormat("Boundary Size     : ({0}, {1}, {2})\n", boundary.SizeX, boundary.SizeY, boundary.SizeZ);
			}

			sb.AppendFormat("# Assemblies      : {0}\n", Assemblies.Count);
			sb.AppendFormat("# Subassemblies   : {0}\n", Subassemblies.Count);
			sb.AppendFormat("# Alignments      : {0}\n", Alignments.Count);
			sb.AppendFormat("# Site Alignments : {0}\n", SiteAlignments.Count);
			sb.AppendFormat("# Point Groups    : {0}\n", PointGroups.Count);
			sb.AppendFormat("# Pipe Networks   : {0}\n", PipeNetworks.Count);
			sb.AppendFormat("# Surfaces        : {0}\n", Surfaces.Count);
			sb.AppendFormat("# Sites           : {0}\n", Sites.Count);
			sb.AppendFormat("# Corridors       : {0}\n", Corridors.Count);

			return sb.ToString();
		}
	}
}
