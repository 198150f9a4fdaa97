/*
 * Keeps a key-to-cursor map and returns the arrow cursor for any key that was never added.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace ElteTo.ScannerCanvasElteTo
{
    class CursorCollection
    {
        private Dictionary<object, Cursor> m_map = new Dictionary<object, Cursor>();

        public void AddCursor(object key, Cursor cursor)
        {
            // Adding a key a second time replaces the earlier cursor.
            m_map[key] = cursor;
        }
        public void AddCursor(object key, string resourcename)
        {
            // The resource name is prefixed with Resources. and looked up relative to this class's
            // type.
            string s = "Resources." + resourcename;

            Cursor c = new Cursor(this.GetType(), s);
            m_map[key] = c;
        }
        public Cursor GetCursor(object key)
        {
            if( m_map.ContainsKey( key ) )
                return m_map[key];
            else
                return Cursors.Arrow;
        }
    }
}
