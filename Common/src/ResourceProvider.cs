using System.Collections.Generic;
using System.Drawing;

namespace Common
{
    /// <summary>Icons the controls show, by name ("apply.ico").</summary>
    public class ResourceProvider
    {
        private static readonly ResourceProvider m_Instance = new ResourceProvider();
        private readonly Dictionary<string, Image> m_IconStore = new Dictionary<string, Image>();

        public static ResourceProvider Instance
        {
            get { return m_Instance; }
        }

        /// <summary>The icons, as 16x16 bitmaps. The art is not in the first commit, so each name
        /// holds a blank placeholder.</summary>
        public Dictionary<string, Image> IconStore
        {
            get
            {
                lock (m_IconStore)
                {
                    if (m_IconStore.Count == 0)
                        m_IconStore["apply.ico"] = new Bitmap(16, 16);
                }
                return m_IconStore;
            }
        }
    }
}
