/*
 * Saves and restores which of ten levels the player has completed, kept as ten text lines in a
 * file in the application's isolated storage, named by the filename field. loadStates either
 * creates that file from the current flags when it is missing or reads its lines back into the
 * flags. updateStates overwrites the file with the current flags, but only once the file exists,
 * so loadStates must run first (or the file must already have been saved) for any progress to be
 * stored. Both methods share the lev1Completed to lev10Completed fields and the fixed line order,
 * level 1 through level 10. The state enum lists the menu screens and the ten levels.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;
using MonoGame.Framework.Utilities;
using System.IO;
using System.IO.IsolatedStorage;

namespace Tank_Shooter
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        #region states
       

        #endregion
              
        #region levelsCompleted
        /// <summary>
        /// Rewrites the progress file with the current ten flags, one per line in level order. When
        /// the file does not exist, nothing is written and no file is created. Because it deletes
        /// and recreates the file rather than appending, a completed call leaves exactly ten lines.
        /// Unlike loadStates, this method has no exception handling, so storage errors reach the
        /// caller.
        /// </summary>
        public void updateStates()
        {
            
                IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForApplication();
                if (store.FileExists(filename))
                {
                    // Removing the old file first means the new file starts empty, so no lines
                    // from the previous save remain after the ten new ones.
                    store.DeleteFile(filename);

                    // Disposing the writer at the end of the using block flushes the lines and
                    // closes the storage stream, so the file is complete before loadStates can
                    // read it.
                    using (StreamWriter file = new StreamWriter(store.CreateFile(filename)))
                    {

                        // WriteLine(bool) writes "False" or "True" with exactly that
                        // capitalization, which is what loadStates compares against. For example,
                        // with only level 1 completed the file reads True followed by nine False
                        // lines.
                        if (lev1Completed == false)
                        {
                            file.WriteLine(false);
                        }
                        else if (lev1Completed == true)
                        {
                            file.WriteLine(true);
                        }
                        if (lev2Completed == false)
                        {
                            file.WriteLine(false);
                        }
                        else if (lev2Completed == true)
                        {
                            file.WriteLine(true);
                        }
                        if (lev3Completed == false)
                        {
                            file.WriteLine(false);
                        }
                        else if (lev3Completed == true)
                        {
                            file.WriteLine(true);
                        }
                        if (lev4Completed == false)
                        {
                            file.WriteLine(false);
                        }
                        else if (lev4Completed == true)
                        {
                            file.WriteLine(true);
                        }
                        if (lev5Completed == false)
                        {
                            file.WriteLine(false);
                        }
                        else if (lev5Completed == true)
                        {
                            file.WriteLine(true);
                        }
                        if (lev6Completed == false)
                        {
                            file.WriteLine(false);
                        }
                        else if (lev6Completed == true)
                        {
                            file.WriteLine(true);
                        }
                        if (lev7Completed == false)
                        {
                            file.WriteLine(false);
                        }
                        else if (lev7Completed == true)
                        {
                            file.WriteLine(true);
                        }
                        if (lev8Completed == false)
                        {
                            file.WriteLine(false);
                        }
                        else if (lev8Completed == true)
                        {
                            file.WriteLine(true);
                        }
                        if (lev9Completed == false)
                        {
                            file.WriteLine(false);
                        }
                        else if (lev9Completed == true)
                        {
                            file.WriteLine(true);
                        }
                        if (lev10Completed == false)
                        {
                            file.WriteLine(false);
                        }
                        else if (lev10Completed == true)
                        {
                            file.WriteLine(true);
                        }
                    }
                }

        }
        /// <summary>
        /// The underlying values follow declaration order, menu as 0 through level10 as 13, so
        /// inserting a member shifts the number of every member after it.
        /// </summary>
        public enum state
        {
            menu, help, gameOver, Stages, level1, level2, level3, level4, level5,
            level6, level7, level8, level9, level10
        }

        /// <summary>
        /// Brings the flags and the stored file into agreement. When no file exists, it writes the
        /// current flags to create one. Otherwise it reads the first ten lines back into the flags
        /// in level order.
        /// </summary>
        public void loadStates()
        {
            IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForApplication();
            // Any exception while creating, opening or reading is swallowed by the empty catch. A
            // failure therefore leaves the flags as they were, except for any already set from
            // lines read before the failure.
            try
            {
                if (!store.FileExists(filename))
                {

                    // The new file uses the same ten-line layout as updateStates, so a later load
                    // or update sees a consistent format.
                    using (StreamWriter file = new StreamWriter(store.CreateFile(filename)))
                    {

                        // Writes the same True or False text that updateStates produces, one line
                        // per level starting with level 1.
                        if (lev1Completed == false)
                        {
                            file.WriteLine(false);
                        }
                        else
                        {
                            file.WriteLine(true);
                        }

                        if (lev2Completed == false)
                        {
                            file.WriteLine(false);
                        }
                        else
                        {
                            file.WriteLine(true);
                        }

                        if (lev3Completed == false)
                        {
                            file.WriteLine(false);
                        }
                        else
                        {
                            file.WriteLine(true);
                        }

                        if (lev4Completed == false)
                        {
                            file.WriteLine(false);
                        }
                        else
                        {
                            file.WriteLine(true);
                        }

                        if (lev5Completed == false)
                        {
                            file.WriteLine(false);
                        }
                        else
                        {
                            file.WriteLine(true);
                        }

                        if (lev6Completed == false)
                        {
                            file.WriteLine(false);
                        }
                        else
                        {
                            file.WriteLine(true);
                        }

                        if (lev7Completed == false)
                        {
                            file.WriteLine(false);
                        }
                        else
                        {
                            file.WriteLine(true);
                        }

                        if (lev8Completed == false)
                        {
                            file.WriteLine(false);
                        }
                        else
                        {
                            file.WriteLine(true);
                        }

                        if (lev9Completed == false)
                        {
                            file.WriteLine(false);
                        }
                        else
                        {
                            file.WriteLine(true);
                        }

                        if (lev10Completed == false)
                        {
                            file.WriteLine(false);
                        }
                        else
                        {
                            file.WriteLine(true);
                        }
                    }
                }
                else if (store.FileExists(filename))
                {
                    // FileMode.Open requires the file to exist, which the preceding check
                    // establishes.
                    using (StreamReader file = new StreamReader(store.OpenFile(filename, FileMode.Open)))
                    {

                        string line;
                        // ReadLine returns null at the end of the file. In a file with fewer than
                        // ten lines, the missing levels match neither branch, and those flags keep
                        // their current values.
                        line = file.ReadLine();
                        // The comparison is exact and case-sensitive. A line such as "true", or
                        // one with trailing spaces, is ignored and leaves lev1Completed unchanged.
                        if (line == "False")
                        {
                            lev1Completed = false;
                        }
                        else if (line == "True")
                        {
                            lev1Completed = true;
                        }

                        line = file.ReadLine();
                        if (line == "False")
                        {
                            lev2Completed = false;
                        }
                        else if (line == "True")
                        {
                            lev2Completed = true;
                        }

                        line = file.ReadLine();
                        if (line == "False")
                        {
                            lev3Completed = false;
                        }
                        else if (line == "True")
                        {
                            lev3Completed = true;
                        }

                        line = file.ReadLine();
                        if (line == "False")
                        {
                            lev4Completed = false;
                        }
                        else if (line == "True")
                        {
                            lev4Completed = true;
                        }

                        line = file.ReadLine();
                        if (line == "False")
                        {
                            lev5Completed = false;
                        }
                        else if (line == "True")
                        {
                            lev5Completed = true;
                        }

                        line = file.ReadLine();
                        if (line == "False")
                        {
                            lev6Completed = false;
                        }
                        else if (line == "True")
                        {
                            lev6Completed = true;
                        }

                        line = file.ReadLine();
                        if (line == "False")
                        {
                            lev7Completed = false;
                        }
                        else if (line == "True")
                        {
                            lev7Completed = true;
                        }

                        line = file.ReadLine();
                        if (line == "False")
                        {
                            lev8Completed = false;
                        }
                        else if (line == "True")
                        {
                            lev8Completed = true;
                        }

                        line = file.ReadLine();
                        if (line == "False")
                        {
                            lev9Completed = false;
                        }
                        else if (line == "True")
                        {
                            lev9Completed = true;
                        }

                        // The tenth line holds the last flag. The level order in this reader must
                        // match the write order in both writers, or stored progress would be
                        // applied to the wrong level.
                        line = file.ReadLine();
                        if (line == "False")
                        {
                            lev10Completed = false;
                        }
                        else if (line == "True")
                        {
                            lev10Completed = true;
                        }

                        line = file.ReadLine();
                        file.Close();
                    }
                }
            }
            catch { }
        }
        #endregion
    }
}
