/*
 * Empty contact, company and note-settings records carried as event data.
 */
namespace PELDEBEX.ServerCluster.Property
{
    public class ContactClientRecord
    {
    }

    public class CompanyClientRecord
    {
    }

    public class NoteSettings
    {
    }
}
