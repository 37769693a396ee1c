/*
 * Holds one product group master row: its product type, group id, name and display order, with an
 * empty string as the default name.
 */
using AltaLor.Classes;
namespace AltaLor
{
  public class ProductGroupMaster
  {
    public int ProductType { get; set; }
    public int GroupId { get; set; }
    public string GroupName { get; set; }
    public int DispOrder { get; set; }

    public ProductGroupMaster()
    {
      this.ProductType = 0;
      this.GroupId = 0;
      this.GroupName = "";
      this.GroupId = 0;
    }

  }

}
