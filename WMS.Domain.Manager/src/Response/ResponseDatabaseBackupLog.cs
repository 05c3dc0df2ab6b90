/*
 * Carries one backup log entry, tied to a backup setting through Id_database_backup_setting, with
 * start and finish times, a message and a status text. Start and Finish are not nullable, so an
 * unset one reads as DateTime.MinValue.
 */
using System;

namespace WMS.Domain.Manager.Response
{
    public class ResponseDatabaseBackupLog
    {
        private int _id;
        private int _id_database_backup_setting;
        private DateTime _start;
        private DateTime _finish;
        private string _message;
        private string _status;

        public int Id { get => _id; set => _id = value; }
        public int Id_database_backup_setting { get => _id_database_backup_setting; set => _id_database_backup_setting = value; }
        public DateTime Start { get => _start; set => _start = value; }
        public DateTime Finish { get => _finish; set => _finish = value; }
        public string Message { get => _message; set => _message = value; }
        public string Status { get => _status; set => _status = value; }
    }
}
