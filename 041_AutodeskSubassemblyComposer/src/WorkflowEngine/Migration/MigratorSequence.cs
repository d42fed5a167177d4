/*
 * Base for one version step: a subclass fills _migrators at construction, and Upgrade feeds the
 * package's atc, cfg, xaml and preview data text through those migrators in list order, writing
 * each changed file back after every migrator.
 */
using System.Collections.Generic;
using Autodesk.SubassemblyComposer.FileAccess;

namespace Autodesk.SubassemblyComposer.WorkflowEngine.Migration
{
    internal abstract class MigratorSequence
    {
        /// <summary>
        /// Insertion order is execution order.
        /// </summary>
        protected LinkedList<IMigrator> _migrators = new LinkedList<IMigrator>();

        protected abstract void InitializeMigrators();

        public MigratorSequence()
        {
            // Virtual call from the base constructor, so the override runs before any derived
            // constructor body.
            InitializeMigrators();
        }

        /// <summary>
        /// Each file is read once up front, so later text migrators continue from the cached
        /// string, not from disk. A migrator that implements several interfaces runs each role, in
        /// the order structure, atc, cfg, xaml, preview data.
        /// </summary>
        public void Upgrade(PktStructure pktStructure)
        {
            // initialize return results
            string atcContent = SerializerManager.DeserializeAsText(pktStructure.AtcFile);
            string cfgContent = SerializerManager.DeserializeAsText(pktStructure.CfgFile);
            string xamlContent = SerializerManager.DeserializeAsText(pktStructure.XamlFile);
            // Only a null here makes the loop skip IPvdMigrator work.
            string pvdContent = SerializerManager.DeserializeAsText(pktStructure.PreviewDataFile);

            // go through each migrator in sequence
            foreach (IMigrator migrator in _migrators)
            {
                // pkt structure update
                if (migrator is IPktStructureMigrator) { (migrator as IPktStructureMigrator).UpgradePktStructure(pktStructure.WorkingFolder); }

                // atc update
                if (migrator is IAtcMigrator) { atcContent = (migrator as IAtcMigrator).UpgradeAtc(atcContent); SerializerManager.SerializeAsText(pktStructure.AtcFile, atcContent); }

                // cfg update
                if (migrator is ICfgMigrator) { cfgContent = (migrator as ICfgMigrator).UpgradeCfg(cfgContent); SerializerManager.SerializeAsText(pktStructure.CfgFile, cfgContent); }

                // xaml update
                if (migrator is IXamlMigrator) { xamlContent = (migrator as IXamlMigrator).UpgradeXaml(xamlContent); SerializerManager.SerializeAsText(pktStructure.XamlFile, xamlContent); }

                // pvd update; the preview data file is optional in a package
                if (migrator is IPvdMigrator && pvdContent != null) { pvdContent = (migrator as IPvdMigrator).UpgradePvd(pvdContent); SerializerManager.SerializeAsText(pktStructure.PreviewDataFile, pvdContent); }
            }
        }

        /// <summary>
        /// Always throws NotSupportedException; migration only goes forward.
        /// </summary>
        public void Downgrade(PktStructure pktStructure)
        {
            throw new System.NotSupportedException();
        }
    }
}
