/*
 * Describes the reply to a customer-order package: an overall result with sender and document
 * identifiers, messages split into coded errors, coded warnings and plain-text infos, and a list
 * of named attachments whose type and data are all strings.
 */
using System.Collections.Generic;

public class CustomerOrdersResponse
{
    public string Result { get; set; }
    public string SenderId { get; set; }
    public string DocumentNumber { get; set; }
    public Messages Messages { get; set; }
    public string NumAttachments { get; set; }
    public List<Attachment> Attachments { get; set; }
}

public class Messages
{
    public List<Error> Errors { get; set; }
    public List<Warning> Warnings { get; set; }
    public List<string> Infos { get; set; }
}
public class Error
{
    public string Code { get; set; }
    public string Message { get; set; }
}

public class Warning
{
    public string Code { get; set; }
    public string Message { get; set; }
}

public class Attachment
{
    public string Name { get; set; }
    public string Description { get; set; }
    public string FileType { get; set; }
    public string AttachmentType { get; set; }
    public string Data { get; set; }
}
