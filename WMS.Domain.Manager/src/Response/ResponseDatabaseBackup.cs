/*
 * Holds one database backup setting as plain data, covering where backups go, when the last and
 * next ones ran or are due, and the retention and interval in days. Each property reads and writes
 * its own backing field with no checks, so nothing is derived here: Time_of_next_backup is stored
 * as given, not computed from the interval.
 */
using System;

namespace WMS.Domain.Manager.Response
{
    public class ResponseDatabaseBackup
    {
        private int _id;
        private string _name;
        private bool _active;
        private string _directory;
        /// <summary>
        /// Nullable, so null means no time has been stored, unlike _hour_of_backup, which reads
        /// DateTime.MinValue when never assigned.
        /// </summary>
        private DateTime? _time_of_last_backup;
        private DateTime? _time_of_next_backup;
        private int _delete_backup_older_than_n_days;
        private int _backup_every_n_days;
        private DateTime _hour_of_backup;

        public int Id { get => _id; set => _id = value; }
        public string Name { get => _name; set => _name = value; }
        public bool Active { get => _active; set => _active = value; }
        public string Directory { get => _directory; set => _directory = value; }
        public DateTime? Time_of_last_backup { get => _time_of_last_backup; set => _time_of_last_backup = value; }
        public DateTime? Time_of_next_backup { get => _time_of_next_backup; set => _time_of_next_backup = value; }
        public int Delete_backup_older_than_n_days { get => _delete_backup_older_than_n_days; set => _delete_backup_older_than_n_days = value; }
        public int Backup_every_n_days { get => _backup_every_n_days; set => _backup_every_n_days = value; }
        public DateTime Hour_of_backup { get => _hour_of_backup; set => _hour_of_backup = value; }
    }
}
