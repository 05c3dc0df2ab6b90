/*
 * Defines the JSON shape of a customer-order package read and written with Newtonsoft.Json. A
 * Package holds an empty Head, a set of Parameters flags, a Body with documents and lookup lists,
 * and filter conditions. Each OpalDocument carries its header fields and a list of Item lines.
 * Nearly every value is a string, so whoever reads the package has to parse numbers and dates.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

public class CustomerOrders
{
    public Package Package { get; set; }
}

public class Package
{
    public Head Head { get; set; }
    public Parameters Parameters { get; set; }

    /// <summary>
    /// Newtonsoft prefers an exact-case name match, so a "parameters" key binds here and a
    /// "Parameters" key binds to Parameters; code reading a package has to check both properties,
    /// and the same holds for Body and BodyLowerCase.
    /// </summary>
    [JsonProperty("parameters")]
    public Parameters ParametersLowerCase { get; set; }

    public Body Body { get; set; }

    [JsonProperty("body")]
    public Body BodyLowerCase { get; set; }

    public List<Filter> Filters { get; set; }
}


public class Head { }

public class Parameters
{
    public string ReturnPDF { get; set; }
    public string ReturnESLog16 { get; set; }
    public string Print { get; set; }
    /// <summary>
    /// These flags are nullable, so an omitted key stays null instead of reading as false.
    /// </summary>
    public bool? Detailed { get; set; }
    public bool? ByWarehouse { get; set; }
    public bool? IncludeZeroQuantity { get; set; }
    public int? IdentsSource { get; set; }
}


public class Body
{
    public List<OpalDocument> Documents { get; set; }
    public List<string> Warehouses { get; set; }
    public List<string> IdentsTypes { get; set; }
    public string Date { get; set; }
    public string PartnerCode { get; set; }
    public string ContractCode { get; set; }
    public string PriceListCode { get; set; }
}

public class Filter
{
    public List<FilterCondition> Conditions { get; set; }
}

public class FilterCondition
{
    public string Field { get; set; }
    public string Condition { get; set; }
    public string ValueType { get; set; }
    public string Value { get; set; }
}

public class OpalDocument
{
    public string SenderID { get; set; }
    public string Recipient { get; set; }
    public string SenderDocumentNumber { get; set; }
    public string SenderDocumentDate { get; set; }
    public string Project { get; set; }
    public string Referent { get; set; }
    public string DeliveryMethod { get; set; }
    public string MethodOfPayment { get; set; }
    public string Remarks { get; set; }
    public string InternalRemarks { get; set; }
    public string Partner { get; set; }
    public string DocumentDate { get; set; }
    public string Discount { get; set; }
    /// <summary>
    /// Unlike the string Discount, this is a non-nullable decimal, so it reads as 0 when the key is
    /// absent.
    /// </summary>
    public decimal Discount2 { get; set; }
    public List<Item> Items { get; set; }
    public string Warehouse { get; set; }
    public string Costcenter { get; set; }
}

public class Item
{
    public string Ident { get; set; }
    public string Quantity { get; set; }
    public string LeossKol { get; set; }
    public string Remarks { get; set; }
    public string Batch { get; set; }
    public string BestBefore { get; set; }
}
