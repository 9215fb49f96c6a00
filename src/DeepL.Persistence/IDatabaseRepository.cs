/*
 * Model-level contract of DatabaseRepository: explicit Open, single and bulk writes and deletes,
 * and DeleteAll with an optional checkpoint.
 */
namespace DeepL.Persistence;

public interface IDatabaseRepository<T> : IDisposable
{
    void Open();

    IEnumerable<T> SelectAll();

    void Insert(T model);

    void Update(T model);

    void Upsert(T model);

    void Delete(T model);

    void DeleteMany(IEnumerable<T> models);

    void DeleteAll(bool isJournalMode);
}
