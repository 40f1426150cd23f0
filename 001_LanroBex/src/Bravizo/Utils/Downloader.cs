/*
 * Downloads a URL to a local file over HTTP and resumes after failures by asking for a byte range
 * from the count already written, then appending to the file. DownLoadWithResume runs the retry
 * loop and keeps the public counters up to date. Three events report rising percentages, each
 * interruption with the bytes received so far, and final success.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Threading.Tasks;

namespace Bravizo.Utils
{
	internal class Downloader
	{
		public float ContentLength { get; set; }

		public float TotalBytesDownloaded { get; set; }

		public int NumberOfRetry { get; set; }

		public int NumberOfInterruptions { get; set; }

		public event EventHandler<int> DownloadProgressChanged;
		public event AsyncCompletedEventHandler DownloadFileCompleted;
		public event EventHandler<long> DownloadFileInterupted;

		private int LastPercent { get; set; }

		public Downloader()
		{
			this.NumberOfRetry = 20;
			this.TotalBytesDownloaded = 0;
			this.ContentLength = 0;
			this.NumberOfInterruptions = 0;
		}

		/// <summary>
		/// Any earlier file is deleted first. The loop starts from the current TotalBytesDownloaded
		/// and ContentLength and runs while the length is unknown (0) or not yet reached, stopping
		/// after NumberOfRetry failures in a row.
		/// </summary>
		public async Task<bool> DownLoadWithResume(string url, string fileName)
		{
			if (File.Exists(fileName))
			{
				File.Delete(fileName);
			}

			int nbErrors = 0;
			long totalBytes = (long)TotalBytesDownloaded;
			long contentLength = (long)ContentLength;
			bool completedWithoutLength = false;

			while ((contentLength == 0 || totalBytes < contentLength) && nbErrors < NumberOfRetry)
			{
				try
				{
					HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
					request.UserAgent = "Bravizo/2024.13";
					request.Timeout = 10000;
					IWebProxy proxy = WebRequest.DefaultWebProxy;
					proxy.Credentials = CredentialCache.DefaultCredentials;
					request.Proxy = proxy;
					// On a retry, the Range header asks only for the bytes after those already
					// written, and FileMode.Append adds them to the end of the file.
					if (totalBytes > 0)
					{
						request.AddRange(totalBytes);
					}

					var response = await request.GetResponseAsync();

					// The known length only ever rises. A response without a length reports -1,
					// which leaves it at 0.
					if (response.ContentLength > contentLength)
					{
						contentLength = response.ContentLength;
						ContentLength = contentLength;
					}

					LastPercent = 0;

					using (Stream responseStream = response.GetResponseStream())
					{
						responseStream.ReadTimeout = 10000;
						using (Stream localFileStream = new FileStream(fileName, FileMode.Append))
						{
							byte[] buffer = new byte[4096];
							int bytesReceived;
							while ((bytesReceived = await responseStream.ReadAsync(buffer, 0, buffer.Length)) > 0)
							{
								totalBytes += bytesReceived;
								TotalBytesDownloaded = totalBytes;
								await localFileStream.WriteAsync(buffer, 0, bytesReceived);
								
								// Any chunk that arrives resets the failure count, so only
								// failures in a row with no progress between them count toward
								// NumberOfRetry.
								nbErrors = 0;
								if (DownloadProgressChanged != null)
								{
									// For example, 2048 of 8192 bytes gives 25. The event fires
									// only when this truncated value rises.
									var newPercent = (int)Math.Truncate(TotalBytesDownloaded / ContentLength * 100);
									if (newPercent > LastPercent)
									{
										LastPercent = newPercent;
										DownloadProgressChanged(this, LastPercent);
									}
								}
							}
						}
					}
					if (DownloadProgressChanged != null)
					{
						DownloadProgressChanged(this, 100);
					}
					// Without a known length there is nothing to compare against, so a stream read
					// to its end counts as done.
					if (contentLength <= 0)
					{
						completedWithoutLength = true;
						break;
					}
				}
				catch (Exception ex)
				{
					this.NumberOfInterruptions++;
					if (DownloadFileInterupted != null)
					{
						DownloadFileInterupted(this, totalBytes);
					}

					// Waits one second before the next attempt. On the last allowed failure, the
					// exception is rethrown to the caller.
					await Task.Delay(1000);

					nbErrors++;
					if (nbErrors >= NumberOfRetry)
					{
						throw ex;
					}
				}
			}
			// True only when a known, positive length was reached, or a response without a length
			// was read to its end, and the file exists; any other exit throws.
			if ((completedWithoutLength || (contentLength <= totalBytes && contentLength > 0)) && File.Exists(fileName))
			{
				if (DownloadFileCompleted != null)
				{
					DownloadFileCompleted(this, null);
				}
				return true;
			}
			throw new Exception("erreur inconnue");
		}
	}
}
