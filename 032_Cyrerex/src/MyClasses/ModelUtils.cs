using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using static Cyrerex.CyrerexClient;

namespace Cyrerex.MyClasses
{
    /// <summary>
    /// Keeps the models folder in step with the server: one folder per project, holding the model
    /// files the server lists for the machine.
    /// </summary>
    static class ModelUtils
    {
        /// <summary>
        /// Gets the machine's model list from the server as JSON text (a list of ModelData).
        /// </summary>
        public static errorcodes getModelListJSONString(string machineId, ref string modelListJSONString)
        {
            Console2.WriteLine("");
            Console2.WriteLine("- Getting model list -");

            string url = Settings.SERVER_ADDRESS + "models?machineId=" + Uri.EscapeDataString(machineId);
            try
            {
                using (HttpWebResponse response = Get(url))
                {
                    if (response.StatusCode != HttpStatusCode.OK)
                    {
                        Console2.WriteLine("HTTP error code: " + response.StatusCode);
                        return errorcodes.GET_MODEL_LIST_ERROR;
                    }
                    using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                    {
                        modelListJSONString = reader.ReadToEnd();
                    }
                }
            }
            catch (WebException e)
            {
                Console2.WriteLine("Connection error: " + e.Message);
                return errorcodes.GET_MODEL_LIST_ERROR_CONNECTION;
            }
            catch (Exception e)
            {
                Console2.WriteLine("general exception " + e);
                return errorcodes.GET_MODEL_LIST_ERROR;
            }

            Console2.WriteLine("Model list from the server: " + modelListJSONString);
            return errorcodes.LOOP_OK;
        }

        /// <summary>
        /// Deletes the models the list no longer holds and downloads the listed ones that are
        /// missing or differ in size. Without a list the models are left as they are.
        /// </summary>
        public static errorcodes downloadModelsAndDeleteOld(string machineId, string modelListJSONString)
        {
            Console2.WriteLine("");
            Console2.WriteLine("- Downloading models -");

            if (modelListJSONString.Length == 0)
            {
                Console2.WriteLine("No model list, models are left as they are.");
                return errorcodes.LOOP_OK;
            }

            List<ModelData> models;
            try
            {
                models = JsonConvert.DeserializeObject<List<ModelData>>(modelListJSONString);
            }
            catch (JsonException e)
            {
                Console2.WriteLine("Couldn't read the model list: " + e.Message);
                return errorcodes.DOWNLOAD_MODELS_ERROR;
            }
            if (models == null)
            {
                Console2.WriteLine("Empty model list from the server.");
                return errorcodes.DOWNLOAD_MODELS_ERROR;
            }

            try
            {
                Directory.CreateDirectory(Settings.MODELS_DIRECTORY);
                deleteModelsNotListed(models);

                foreach (ModelData model in models)
                {
                    string projectFolder = Path.Combine(Settings.MODELS_DIRECTORY, model.projectname);
                    string modelPath = Path.Combine(projectFolder, model.filename);
                    if (File.Exists(modelPath) && new FileInfo(modelPath).Length == model.filesize)
                    {
                        continue;
                    }

                    Console2.WriteLine("Downloading model " + model.filename + " of the project " + model.projectname);
                    string url = Settings.SERVER_ADDRESS + "model?machineId=" + Uri.EscapeDataString(machineId) + "&id=" + model.id;
                    using (HttpWebResponse response = Get(url))
                    {
                        if (response.StatusCode != HttpStatusCode.OK)
                        {
                            Console2.WriteLine("HTTP error code: " + response.StatusCode);
                            return errorcodes.DOWNLOAD_MODELS_ERROR;
                        }
                        Directory.CreateDirectory(projectFolder);
                        string partPath = modelPath + ".part";
                        using (FileStream file = File.Create(partPath))
                        {
                            response.GetResponseStream().CopyTo(file);
                        }
                        File.Delete(modelPath);
                        File.Move(partPath, modelPath);
                    }
                }
            }
            catch (WebException e)
            {
                Console2.WriteLine("Connection error: " + e.Message);
                return errorcodes.DOWNLOAD_MODELS_ERROR_CONNECTION;
            }
            catch (Exception e)
            {
                Console2.WriteLine("general exception " + e);
                return errorcodes.DOWNLOAD_MODELS_ERROR;
            }

            return errorcodes.LOOP_OK;
        }

        private static void deleteModelsNotListed(List<ModelData> models)
        {
            foreach (string projectFolder in Directory.GetDirectories(Settings.MODELS_DIRECTORY))
            {
                string projectName = Path.GetFileName(projectFolder);
                foreach (string modelPath in Directory.GetFiles(projectFolder))
                {
                    string fileName = Path.GetFileName(modelPath);
                    if (!models.Exists(m => m.projectname == projectName && m.filename == fileName))
                    {
                        Console2.WriteLine("Deleting model no longer on the server: " + modelPath);
                        File.Delete(modelPath);
                    }
                }
                if (Directory.GetFileSystemEntries(projectFolder).Length == 0)
                {
                    Directory.Delete(projectFolder);
                }
            }
        }

        private static HttpWebResponse Get(string url)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "GET";
            request.Timeout = 300000;
            request.ReadWriteTimeout = 300000;
            return (HttpWebResponse)request.GetResponse();
        }
    }
}
