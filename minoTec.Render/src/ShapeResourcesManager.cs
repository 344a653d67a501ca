/*
 * Keeps one `ImageResourceManager` per image resource type, created the first time any
 * `UpdateImage` overload is called for that type. Readers get null for a type that has never been
 * updated. `Clear` empties every manager and removes them all. `ReleaseImage` empties one manager
 * but keeps its entry.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;

using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Render
{
    public class ShapeResourcesManager
    {
	    /// <summary>
	    /// Holds at most one manager per type, because each update either creates the entry or
	    /// reuses the existing one.
	    /// </summary>
	    private Dictionary<ImageResourceType,ImageResourceManager> _vImageManagers;

        #region constructors and destructor
        public ShapeResourcesManager()
        {
            _vImageManagers = new Dictionary<ImageResourceType, ImageResourceManager>();
        }

        #endregion

        #region update resources

        public void UpdateImage(ImageResourceType type,FillSettings settings)
        {
            // Only the embedded image part of the fill settings is used.
            UpdateImage(type,settings.EmbeddedImage);
        }

        public void UpdateImage(ImageResourceType type, EmbeddedImage embeddedImage)
        {
            // A manager is created lazily, so the first update for a type also registers that
            // type.
            if (!_vImageManagers.ContainsKey(type))
            {
                _vImageManagers.Add(type, new ImageResourceManager());
            }
            _vImageManagers[type].UpdateImage(embeddedImage);
        }

        public void UpdateImage(ImageResourceType type,BulletedListSettings data)
        {
            if (!_vImageManagers.ContainsKey(type))
            {
                _vImageManagers.Add(type,new ImageResourceManager());
            }
            _vImageManagers[type].UpdateImage(data);
        }

        public void UpdateImage(ImageResourceType type,Image image)
        {
            if (!_vImageManagers.ContainsKey(type))
            {
                _vImageManagers.Add(type, new ImageResourceManager());
            }
            _vImageManagers[type].UpdateImage(image);
        }

        public Image GetImage(ImageResourceType type)
        {
            Image img = null;
            // A null manager, meaning the type was never updated or was removed by `Clear`, makes
            // both getters return null.
            ImageResourceManager resManager = GetImageManager(type);
            if ( resManager != null)
            {
                img = resManager.Image;
            }
            return img;
        }

        public ImageDrawer GetImageDrawer(ImageResourceType type)
        {
            ImageDrawer id = null;
            ImageResourceManager resManager = GetImageManager(type);
            if (resManager != null)
            {
                id = resManager.ImageDrawer;
            }
            return id;
        }

        public ImageResourceManager GetImageManager(ImageResourceType type)
        {
            if (_vImageManagers.ContainsKey(type))
            {
                return _vImageManagers[type];
            }
            else
                return null;
        }
        
        public void Clear()
        {
            // Each manager is cleared before the dictionary is emptied. Afterwards every getter
            // returns null until the next `UpdateImage`.
            foreach (KeyValuePair<ImageResourceType,ImageResourceManager> p in _vImageManagers)
            {
                p.Value.Clear();
            }
            _vImageManagers.Clear();
        }

        public void ReleaseImage(ImageResourceType type)
        {
            // The entry stays, so a later update for this type reuses the same manager object.
            // Unknown types are ignored.
            if (_vImageManagers.ContainsKey(type))
            {
                _vImageManagers[type].Clear();
            }
        }
        #endregion
    }
}
