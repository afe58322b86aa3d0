#!/usr/bin/env python3
"""Stand-in for the online ordering web API that APIIntegrsation.ClsOnlineOrders calls (RestSharp).

Keeps orders in memory and listens on 127.0.0.1:5080 (or the port given as first argument):
  GET  <any path>?...                          -> 200 and a JSON array of the orders still "pending",
                                                  or 204 after a second when there are none
  GET  ?action=getOrders                       -> 200 and every order, with its status and remarks
  PUT  ?...&action=changeOrderStatus&order_id=ID&status=Accept|Reject&remarks=TEXT -> records it
  POST <any path> with one order as JSON body  -> adds it as "pending"
An order is one object with the fields OnlineOrders reads: order_id, trans_type, the bill fields,
the customer fields, order_details (each with addon as a JSON text) and json_details (an array).
"""
import json
import sys
import threading
import time
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlsplit

orders = []
lock = threading.Lock()


class Handler(BaseHTTPRequestHandler):
    def query(self):
        return {k: v[0] for k, v in parse_qs(urlsplit(self.path).query, keep_blank_values=True).items()}

    def answer(self, code, body=None):
        data = b"" if body is None else json.dumps(body).encode()
        self.send_response(code)
        self.send_header("Content-Type", "application/json")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def do_GET(self):
        with lock:
            if self.query().get("action") == "getOrders":
                return self.answer(200, orders)
            new = [o for o in orders if o["status"] == "pending"]
        if not new:
            time.sleep(1)  # the POS asks again at once after an empty answer
            return self.answer(204)
        self.answer(200, new)

    def do_PUT(self):
        q = self.query()
        with lock:
            for o in orders:
                if q.get("action") == "changeOrderStatus" and o["order_id"] == q.get("order_id"):
                    o["status"], o["remarks"] = q.get("status", ""), q.get("remarks", "")
                    return self.answer(200, {"code": 1, "msg": "Order status changed"})
        self.answer(404, {"code": 2, "msg": "Order not found"})

    def do_POST(self):
        order = json.loads(self.rfile.read(int(self.headers.get("Content-Length", 0))))
        order["status"] = "pending"
        with lock:
            orders.append(order)
        self.answer(201, order)


if __name__ == "__main__":
    port = int(sys.argv[1]) if len(sys.argv) > 1 else 5080
    ThreadingHTTPServer(("127.0.0.1", port), Handler).serve_forever()
