/*
 * Declares generic and object-typed importer and exporter delegates, where exporters write to a
 * JsonWriter, plus an internal five-member Condition enum.
 */
namespace LitJson
{
    public delegate TValue ImporterFunc<TJson, TValue> (TJson input);
    public delegate void  ExporterFunc<T> (T obj, JsonWriter writer);
    delegate  object ImporterFunc (object input);
    delegate  void ExporterFunc (object obj, JsonWriter writer);
    enum Condition {

        InArray,
        InObject,
        NotAProperty,
        Property,
        Value
    }
}
