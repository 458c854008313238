/*
 * Gives the program one shared object for running SQL against the local SQLite file. Every call
 * opens a new connection through parancs with the named parameters bound. ExecuteNonQuery closes
 * that connection straight after, while ExecuteReader keeps the reader and its connection in
 * fields so the caller can walk the rows. Starting another reader closes the previous one, so at
 * most one reader is held at a time.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.SQLite;
using System.IO;

namespace GalbeTro.eanellenorzes
{
    /// <summary>
    /// The local SQLite database of the EAN check (tables CIKKTORZS and NEANCIKK, schema in
    /// eanellenorzes.sql). Its file is the "eanEllenorzesAdatbazis" setting, relative to the
    /// program's folder. A reader keeps its connection open until endReaderConnection.
    /// </summary>
    public class EanEllenorzesSQLiteDatabase
    {
        public static string adatbazisFajl = ConfigurationManager.AppSettings["eanEllenorzesAdatbazis"] ?? "eanellenorzes.db";

        /// <summary>
        /// Created on the first getInstance call and reused afterwards.
        /// </summary>
        private static EanEllenorzesSQLiteDatabase instance;

        private SQLiteConnection readerConnection;
        private SQLiteDataReader reader;

        public static EanEllenorzesSQLiteDatabase getInstance()
        {
            if (instance == null)
            {
                instance = new EanEllenorzesSQLiteDatabase();
            }
            return instance;
        }

        private static string getUtvonal()
        {
            // If the setting holds an absolute path, Path.Combine returns it unchanged and the
            // base directory is ignored.
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, adatbazisFajl);
        }

        public bool hasDatabase()
        {
            return File.Exists(getUtvonal());
        }

        private static SQLiteCommand parancs(string sql, Dictionary<string, object> parameters)
        {
            SQLiteConnectionStringBuilder builder = new SQLiteConnectionStringBuilder();
            builder.DataSource = getUtvonal();
            // With FailIfMissing, Open throws when the file is absent instead of creating an empty
            // database; hasDatabase lets callers check beforehand.
            builder.FailIfMissing = true;
            SQLiteConnection connection = new SQLiteConnection(builder.ConnectionString);
            connection.Open();
            SQLiteCommand command = new SQLiteCommand(sql, connection);
            // Keys go to AddWithValue unchanged, so they must match the parameter names used in
            // sql; an empty dictionary binds nothing.
            foreach (KeyValuePair<string, object> parameter in parameters)
            {
                command.Parameters.AddWithValue(parameter.Key, parameter.Value);
            }
            return command;
        }

        public SQLiteDataReader ExecuteReader(string sql, Dictionary<string, object> parameters)
        {
            // Any reader from an earlier call is closed first, so a reader returned before is no
            // longer usable once this runs again.
            this.endReaderConnection();
            SQLiteCommand command = parancs(sql, parameters);
            this.readerConnection = command.Connection;
            this.reader = command.ExecuteReader();
            return this.reader;
        }

        public void endReaderConnection()
        {
            if (this.reader != null)
            {
                this.reader.Close();
                this.reader = null;
            }
            if (this.readerConnection != null)
            {
                this.readerConnection.Close();
                this.readerConnection = null;
            }
        }

        public int ExecuteNonQuery(string sql, Dictionary<string, object> parameters)
        {
            SQLiteCommand command = parancs(sql, parameters);
            try
            {
                // Returns the count SQLite reports for the statement; the finally closes the
                // connection even when the statement throws.
                return command.ExecuteNonQuery();
            }
            finally
            {
                command.Connection.Close();
            }
        }
    }
}
