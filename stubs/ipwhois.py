# Stands in for ipwhois.app: answers POST /json/<address> from the networks in ipwhois.csv.
import csv, ipaddress, json, sys
from http.server import BaseHTTPRequestHandler, HTTPServer

rows = list(csv.DictReader(open(sys.path[0] + '/ipwhois.csv')))

class Handler(BaseHTTPRequestHandler):
    def do_POST(self):
        self.rfile.read(int(self.headers['Content-Length'] or 0))
        ip = self.path[len('/json/'):]
        answer = {'ip': ip, 'success': False}
        try:
            address = ipaddress.ip_address(ip)
            for row in rows:
                if address in ipaddress.ip_network(row['network']):
                    answer = dict(row, ip=ip, success=True,
                                  latitude=float(row['latitude']), longitude=float(row['longitude']))
                    del answer['network']
        except ValueError:
            pass
        self.send_response(200)
        self.end_headers()
        self.wfile.write(json.dumps(answer).encode())

HTTPServer(('127.0.0.1', int(sys.argv[1])), Handler).serve_forever()
