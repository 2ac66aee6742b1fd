/*
 * Keeps snapshots of the configuration, called waypoints, as files in the data folder's Session
 * subfolder, next to a state file holding Unfinalized or Finalized. The list is read lazily from
 * the Waypoint_*.xml files already on disk and then kept in memory. AddWaypoint writes a file and
 * appends it; ClearAllButLastWaypoint deletes from the front. Both of them raise
 * OnWaypointsUpdated. FinalizeSession writes the state text that CurrentState reads back.
 */
using System;
using System.Collections.Generic;
using System.IO;

using Fenlenex.ACSModel;

namespace IxbeVik
{
    /// <summary>
    /// One saved state of the configuration: the assembly written to a file of the Session folder.
    /// </summary>
    public class SessionWaypoint
    {
        public enum WaypointType
        {
            Automatic
        }

        public SessionWaypoint(string driveModel, WaypointType type, DateTime time)
        {
            DriveModel = driveModel;
            Type = type;
            Time = time;
        }

        /// <summary>
        /// The file holding the saved configuration.
        /// </summary>
        public string DriveModel { get; private set; }

        public WaypointType Type { get; private set; }

        public DateTime Time { get; private set; }

        public override string ToString()
        {
            // The time in the current culture's general format followed by the type, so it reads
            // like "<date and time> (Automatic)".
            return string.Format("{0:G} ({1})", Time, Type);
        }
    }

    /// <summary>
    /// The session: the waypoints saved while the user works, kept in the data folder so that a
    /// session that was not finalized (e.g. the program ended while connected) can be restored.
    /// </summary>
    public static class Session
    {
        public enum SessionState
        {
            Unfinalized,
            Finalized
        }

        public delegate void WaypointsUpdatedHandler();

        public static event WaypointsUpdatedHandler OnWaypointsUpdated;

        /// <summary>
        /// Null until Waypoints is first read; after that only this class changes it, so files put
        /// into the folder later by other means are not picked up.
        /// </summary>
        private static List<SessionWaypoint> _waypoints;

        private static string SessionFolder
        {
            get { return Environment.DataFolderPathname("Session"); }
        }

        private static string StatePathname
        {
            get { return Path.Combine(SessionFolder, "SessionState.txt"); }
        }

        private static List<SessionWaypoint> Waypoints
        {
            get
            {
                if (_waypoints == null)
                {
                    _waypoints = new List<SessionWaypoint>();
                    if (Directory.Exists(SessionFolder))
                    {
                        List<string> files = new List<string>(Directory.GetFiles(SessionFolder, "Waypoint_*.xml"));
                        // The names carry a yyyyMMdd_HHmmss_fff stamp, so an ordinal sort puts
                        // them oldest first, the order ClearAllButLastWaypoint relies on when it
                        // deletes from index 0.
                        files.Sort(StringComparer.Ordinal);
                        foreach (string file in files)
                        {
                            // Files found on disk are all typed Automatic and timed by their last
                            // write, not by the stamp in their names.
                            _waypoints.Add(new SessionWaypoint(file, SessionWaypoint.WaypointType.Automatic, File.GetLastWriteTime(file)));
                        }
                    }
                }
                return _waypoints;
            }
        }

        public static List<SessionWaypoint> GetWaypoints()
        {
            // A copy, so callers cannot add or remove entries of the shared list, though the
            // waypoint objects themselves are the same.
            return new List<SessionWaypoint>(Waypoints);
        }

        /// <summary>
        /// Saves the assembly as a new waypoint.
        /// </summary>
        public static void AddWaypoint(DriveActuatorMotorAssembly assembly, SessionWaypoint.WaypointType type)
        {
            Directory.CreateDirectory(SessionFolder);
            DateTime now = DateTime.Now;
            // The stamp sorts in time order as text, which matches the ordinal sort used when the
            // folder is read back.
            string pathname = Path.Combine(SessionFolder, string.Format("Waypoint_{0:yyyyMMdd_HHmmss_fff}.xml", now));
            assembly.Serialize(pathname);
            Waypoints.Add(new SessionWaypoint(pathname, type, now));
            RaiseWaypointsUpdated();
        }

        /// <summary>
        /// Keeps only the newest waypoint.
        /// </summary>
        public static void ClearAllButLastWaypoint()
        {
            // Removes from the front, where the oldest entries are; with zero or one waypoint
            // nothing is deleted, but listeners are still notified.
            while (Waypoints.Count > 1)
            {
                File.Delete(Waypoints[0].DriveModel);
                Waypoints.RemoveAt(0);
            }
            RaiseWaypointsUpdated();
        }

        public static SessionState CurrentState()
        {
            // Only a state file whose text, with surrounding whitespace trimmed, is exactly
            // "Unfinalized" gives Unfinalized; a missing file or any other text counts as
            // Finalized.
            return File.Exists(StatePathname) && File.ReadAllText(StatePathname).Trim() == SessionState.Unfinalized.ToString()
                ? SessionState.Unfinalized : SessionState.Finalized;
        }

        public static void FinalizeSession(SessionState state)
        {
            Directory.CreateDirectory(SessionFolder);
            // Overwrites the state file with the enum's name, the same text CurrentState compares
            // against.
            File.WriteAllText(StatePathname, state.ToString());
        }

        private static void RaiseWaypointsUpdated()
        {
            if (OnWaypointsUpdated != null)
            {
                OnWaypointsUpdated();
            }
        }
    }
}
