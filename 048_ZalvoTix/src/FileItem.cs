/*
 * Wraps a Desktop Connector item and passes its name, id, server, folder and path properties
 * straight through.
 */
using Autodesk.DesktopConnector.API;

namespace ZalvoTix
{
    public class FileItem
    {
        /// <summary>
        /// Leaves Item null; the shown callers test Item before they read its members.
        /// </summary>
        public FileItem()
        {
        }
        public FileItem(Item item)
        {
            this.Item = item;
        }

        public Item Item { get; private set; }

        public virtual string Name
        {
            get
            {
                return this.Item.Name;
            }
        }

        public virtual ItemId Id
        {
            get
            {
                return this.Item.Id;
            }
        }

        public virtual bool IsOnServer
        {
            get
            {
                return this.Item.IsOnServer;
            }
        }

        public virtual bool IsFolder
        {
            get
            {
                return this.Item.IsFolder;
            }
        }

        public virtual string RelativePath
        {
            get
            {
                return this.Item.RelativePath;
            }
        }

        public virtual string WorkspacePath
        {
            get
            {
                return this.Item.WorkspacePath;
            }
        }
    }
}
