using System.IO;
using Database;
using Xunit;

namespace Tests.ServerGui
{
  /// <summary>
  /// The persons of the person editor, on the local SQLite recordings file (tests/App.config).
  /// </summary>
  public class PersonListTests
  {
    [Fact]
    public void RenamedPersonKeepsItsOtherFields()
    {
      SQLite.dbLocal.Execute("DROP TABLE IF EXISTS persons; DROP TABLE IF EXISTS user_recording; DROP TABLE IF EXISTS tvbrowser; DROP TABLE IF EXISTS recording");
      SQLite.dbLocal.Execute(File.ReadAllText("recordings.sql"));

      // as WndPerson saves a new person, lists the persons and saves the chosen one modified
      int first = SQLite.Insert(new DboPerson { name = "Tom Hanks", source = "imdb", source_id = "nm0000158", imagePath = "tom.jpg", favorite = true });
      int second = SQLite.Insert(new DboPerson { name = "Meg Ryan", source_id = "nm0000212" });
      DboPerson chosen = SQLite.Select<DboPerson>().Find(person => person.person_id == first);
      chosen.name = "Thomas Hanks";
      SQLite.Update(chosen);

      var persons = SQLite.Select<DboPerson>();
      DboPerson renamed = persons.Find(person => person.person_id == first);
      Assert.Equal(new[] { "Thomas Hanks", "imdb", "nm0000158", "tom.jpg" }, new[] { renamed.name, renamed.source, renamed.source_id, renamed.imagePath });
      Assert.True(renamed.favorite);
      Assert.Equal("Meg Ryan", persons.Find(person => person.person_id == second).name);
    }
  }
}
