# Stand-in for the content host www.content-host.example: serves stubs/ on 127.0.0.1:8931, reached
# through http_proxy, so a request's path may come as a full address.
import http.server, os, urllib.parse

class Handler(http.server.SimpleHTTPRequestHandler):
    def translate_path(self, path):
        return super().translate_path(urllib.parse.urlsplit(path).path)

os.chdir(os.path.dirname(os.path.abspath(__file__)))
http.server.ThreadingHTTPServer(("127.0.0.1", 8931), Handler).serve_forever()
