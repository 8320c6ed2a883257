/*
 * Saves two DboClient rows built by NewClient, reloads them by id and deletes them. Like the other
 * classes in the "Database" collection, it runs one test at a time on the shared database and not
 * in parallel with them.
 */
using Database;
using Xunit;

namespace Tests.Database
{
  [Collection("Database")]
  public class DboClientTests
  {
    private static DboClient NewClient(string name)
    {
      DboClient client = new DboClient();
      client.name = name;
      client.ip = "localhost";
      client.mac = "00:11:22:33:44:55";
      client.description = "";
      // Stored as text with ';' between the ids; it comes back parsed as the list [1, 2] in
      // GUI_userIds.
      client.userIds = "1;2";
      client.commandPre = "";
      client.commandPost = "wake";
      client.commandPostPause = 5;
      client.SetFlag(DboClient.FLAG.IsHsUpnpPlayer, true);
      return client;
    }

    [Fact]
    public void NewClientsGetTheirOwnIdsAndLoadBack()
    {
      DboClient first = NewClient("Living room");
      DboClient second = NewClient("Kitchen");

      int firstId = first.Save();
      int secondId = second.Save();

      Assert.NotEqual(0, firstId);
      Assert.NotEqual(firstId, secondId);
      DboClient loaded = new DboClient(firstId);
      Assert.Equal("Living room", loaded.name);
      Assert.Equal("wake", loaded.commandPost);
      Assert.Equal(5, loaded.commandPostPause);
      Assert.True(loaded.GetFlag(DboClient.FLAG.IsHsUpnpPlayer));
      Assert.Equal(new[] { 1, 2 }, loaded.GUI_userIds);
      Assert.Equal("Kitchen", new DboClient(secondId).name);

      Assert.True(first.Delete());
      Assert.True(second.Delete());
      // Querying the table directly after Delete shows that the row itself is gone, not only the
      // object's state.
      Assert.Null(DbConnection.GetValue("SELECT client_id FROM clients WHERE client_id=@client_id;", firstId));
    }
  }
}
