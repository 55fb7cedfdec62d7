/*
 * Defines a Stream import contract and a read-only title and creation-time contract.
 */
using System;
using System.IO;

namespace App.Records
{
    public interface IStreamImporter
    {
        void Import(Stream stream);
    }

    public interface IRecordInfo
    {
        string Title { get; }
        DateTime Created { get; }
    }
}
