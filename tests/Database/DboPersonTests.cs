/*
 * A person not yet stored loads with person_id 0. Save returns the new id, and a load by source
 * and source id finds the same id. A second Save keeps that id, and GetDboPersonList finds the
 * renamed person by its source ids.
 */
using System.Collections.Generic;
using Database;
using Xunit;

namespace Tests.Database
{
  [Collection("Database")]
  public class DboPersonTests
  {
    [Fact]
    public void PersonIsSavedFoundBySourceOrIdChangedAndDeleted()
    {
      DboPerson person = new DboPerson("imdb", "nm0000001");
      Assert.Equal(0, person.person_id);
      person.name = "Actor";

      int id = person.Save();

      Assert.NotEqual(0, id);
      Assert.Equal(id, new DboPerson("imdb", "nm0000001").person_id);
      DboPerson loaded = new DboPerson(id);
      Assert.Equal("Actor", loaded.name);
      // A person stored without an image gets the path "image/missing" for the GUI.
      Assert.Equal("image/missing", loaded.GUI_imagePath);
      loaded.name = "Renamed";
      Assert.Equal(id, loaded.Save());
      List<DboPerson> list = DboPerson.GetDboPersonList("imdb", new List<string> { "nm0000001" });
      Assert.Equal("Renamed", Assert.Single(list).name);

      Assert.True(loaded.Delete());
      Assert.Null(new DboPerson(id).name);
    }
  }
}
