/*
 * Names a scale type by id and name; ToString returns the name, so anything that displays the
 * object through ToString shows that name, or null if it was never set.
 */
namespace WMS.Domain.Manager.Internal
{
  public class ScaleType
  {

    int _id;
    public int Id
    {
      get { return _id; }
      set { _id = value; }
    }

    string _name;
    public string Name
    {
      get { return _name; }
      set { _name = value; }
    }

    public override string ToString()
    {
      return _name;
    }
  }

}
