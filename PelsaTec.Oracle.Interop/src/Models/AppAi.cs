/*
 * Talks to OpenAI-style chat services over HTTP through three static calls: a connectivity probe,
 * a model listing and a chat completion. Each call picks a URL path from the provider string and
 * sends the API key as a Bearer header. The calls share no state, and each creates and disposes
 * its own HttpClient. The nested classes are the JSON shapes: ChatCompletionRequest is serialized
 * outward, while ModelsRoot and ChatCompletionResponse are read back and reduced to ModelInfo
 * lists or the first reply text.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using static PelsaTec.Models.AppAi;

namespace PelsaTec.Models
{
    public class AppAi
    {
        public static List<ModelInfo> availableModels = new List<ModelInfo>();
        /// <summary>
        /// Property names are lowercase so that they serialize directly as the wire field names;
        /// the nullable options are dropped from the body when left unset.
        /// </summary>
        public class ChatCompletionRequest
        {
            public string model { get; set; }
            /// <summary>
            /// Typed as object so that any serializable message shape, such as Message, can be
            /// passed.
            /// </summary>
            public object[] messages { get; set; }

            public double? temperature { get; set; }
            public double? top_p { get; set; }
            public int? n { get; set; }
            public bool? stream { get; set; }
            public int? max_tokens { get; set; }
            public double? presence_penalty { get; set; }
            public double? frequency_penalty { get; set; }
            public object logit_bias { get; set; }
            public string user { get; set; }
        }
        public class ModelInfo
        {
            public string Id { get; set; }
            public string Name { get; set; }
        }

        public static async Task<bool> TestOpenAIConnectivityAsync(string apiKey, string endpoint, string provider)
        {
            using (var client = new HttpClient())
            {
                client.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", apiKey);
                string path = "/v1/models"; // Default to standard OpenAI/Ollama model list
                // Any provider string not matched below keeps the /v1/models default.
                if (provider == "Azure") path = "/openai/models?api-version=2024-02-15-preview";
                else if (provider == "OpenWebUI") path = "/api/models";
                else if (provider == "LocalAI" || provider == "Ollama" || provider == "OpenAI") path = "/v1/models";

                var url = endpoint.TrimEnd('/') + path;
                try
                {
                    var response = await client.GetAsync(url);
                    // A non-success status throws here, so the catch below turns both HTTP errors
                    // and network failures into false.
                    response.EnsureSuccessStatusCode();
                    return true;
                }
                catch
                {
                    return false;
                }
            }
        }

        public static async Task<List<ModelInfo>> ListModelsAsync(string apiKey, string endpoint, string provider)
        {
            var models = new List<ModelInfo>();
            using (var client = new HttpClient())
            {
                client.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", apiKey);
                string path = "/v1/models";
                if (provider == "OpenAI" || provider == "LocalAI" || provider == "Ollama") path = "/v1/models";
                else if (provider == "Azure") path = "/openai/models?api-version=2024-02-15-preview";
                else if (provider == "OpenWebUI") path = "/api/models";

                var url = endpoint.TrimEnd('/') + path;
                // Unlike the probe, this method does not catch, so a failed request or a
                // non-success status reaches the caller as an exception.
                var response = await client.GetAsync(url);
                response.EnsureSuccessStatusCode();
                var content = await response.Content.ReadAsStringAsync();
                // Json.NET matches the lowercase "data", "id" and "name" fields to these
                // properties because its matching ignores case by default.
                var root = JsonConvert.DeserializeObject<ModelsRoot>(content);
                if (root != null && root.Data != null)
                {
                    foreach (var model in root.Data)
                    {
                        // Name falls back to Id, so an item {"id":"llama3"} with no name is listed
                        // as Id "llama3" and Name "llama3".
                        models.Add(new ModelInfo { Id = model.Id, Name = !string.IsNullOrEmpty(model.Name) ? model.Name : model.Id });
                    }
                }
            }
            return models;
        }

        public class Message
        {
            public string role { get; set; }
            public string content { get; set; }
        }

        public class ModelsRoot
        {
            public List<ModelItem> Data { get; set; }
        }

        public class ModelItem
        {
            public string Id { get; set; }
            public string Name { get; set; } // Optional, might not be present
        }

        public class ChatCompletionResponse
        {
            public List<ChatCompletionChoice> choices { get; set; }
        }

        public class ChatCompletionChoice
        {
            public ChatMessage message { get; set; }
        }

        public class ChatMessage
        {
            public string role { get; set; }
            public string content { get; set; }
        }

        public static async Task<string> SendPromptToOpenAIAsync(string apiKey, string endpoint, string provider, ChatCompletionRequest request)
        {
            using (var client = new HttpClient())
            {
                client.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", apiKey);
                string path = "/v1/chat/completions";
                if (provider == "Azure")
                {
                    // Azure path: /openai/deployments/{deployment-id}/chat/completions?api-version=...
                    // request.model is used as the deployment ID.
                    path = $"/openai/deployments/{request.model}/chat/completions?api-version=2024-02-15-preview";
                    // This clears the caller's own request object, so the model is left out of the
                    // body; a request reused afterwards no longer carries the deployment name.
                    request.model = null;
                }
                else if (provider == "OpenWebUI")
                {
                    path = "/api/chat/completions";
                }
                else if (provider == "LocalAI" || provider == "Ollama" || provider == "OpenAI")
                {
                    path = "/v1/chat/completions";
                }

                // Ignoring nulls leaves unset options such as temperature out of the JSON, so the
                // server's defaults apply.
                var json = JsonConvert.SerializeObject(request, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore });
                var content = new StringContent(json, Encoding.UTF8, "application/json");
                var response = await client.PostAsync(endpoint.TrimEnd('/') + path, content);
                response.EnsureSuccessStatusCode();
                var responseContent = await response.Content.ReadAsStringAsync();
                var completionResponse = JsonConvert.DeserializeObject<ChatCompletionResponse>(responseContent);
                // Only the first choice's message text is returned; any other choices are
                // discarded.
                return completionResponse.choices[0].message.content;
            }
        }
    }
}
