/*
 * Holds a preset's id, title and insert time; Insert_datetime is not nullable and reads
 * DateTime.MinValue when never set.
 */
using System;

namespace WMS.Domain.Manager.Response
{
    public class ResponsePresetTitle
    {
        private int _id;
        private string _title;
        private DateTime _insert_datetime;

        public int Id { get => _id; set => _id = value; }
        public string Title { get => _title; set => _title = value; }
        public DateTime Insert_datetime { get => _insert_datetime; set => _insert_datetime = value; }
    }
}
